/*
 * Shows a full-screen spine animation window that is created once in Awake and reused. SetData
 * waits 50 ms, plays a sound and restarts the spine's "once" animation at the slot time scale. It
 * then raises the sorting order, shows the window and hides it after 2.5 s.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDAWuLianComponentAwakeSystem : AwakeSystem<FUIPANDAWuLianComponent>
    {
        public override void Awake(FUIPANDAWuLianComponent self)
        {
            self.Awake();
        }
    }
    public class FUIPANDAWuLianComponent : WindowComponent
    {
        private FUIPANDAWuLian fuiPANDA_WuLian;
        public void Awake()
        {
            CreateView();
        }
        public void CreateView()
        {

            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();

            //第一次使用创建界面
            fuiPANDA_WuLian = FUIPANDAWuLian.CreateInstance();
            fuiPANDA_WuLian.Name = "PANDAWuLian";
            fuiPANDA_WuLian.MakeFullScreenAndCenter();
            Window = fuiPANDA_WuLian.AddComponent<FUIWindowComponent>();
            ModelLayerAlpha = 0.3f;
            component.Add(fuiPANDA_WuLian, false);
        }

        public void SetData()
        {
            AutoHide().Coroutine();
        }

        async ETVoid AutoHide()
        {
            await TimerComponent.Instance.WaitAsync(50);
            MusicSoundComponent.Instance.PlaySound("sound_panda_wulian");
            fuiPANDA_WuLian.spine.spineAnimation.timeScale = SlotsHelper.SlotsTimeScale;
            // Initialize(true) rebuilds the skeleton state, so each showing starts from the
            // beginning.
            fuiPANDA_WuLian.spine.spineAnimation.Initialize(true);
            fuiPANDA_WuLian.spine.spineAnimation.AnimationState.SetAnimation(0, "once", false);
            SortingOrder = 5;
            Show();
            await SlotsHelper.Wait(2500);
            Hide();
        }

        public override void Dispose()
        {

            if (this.IsDisposed)
                return;
            base.Dispose();
            fuiPANDA_WuLian.Dispose();
            fuiPANDA_WuLian = null;
        }
    }
}
