/*
 * Shows a full-screen DFDC_2Emas window that hides itself. Awake builds the view and registers it
 * with FUIComponent at sorting order 5. ShowView shows it and starts a wait that, 2500 ms later,
 * resets the novice guide state and hides the window.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDC_2EmasComponentAwakeSystem : AwakeSystem<FUIDFDC_2EmasComponent>
    {
        public override void Awake(FUIDFDC_2EmasComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// DFDC_2Emas组件
    /// </summary>
    public class FUIDFDC_2EmasComponent : WindowComponent
    {
        public FUIDFDC_2Emas fuiEmas;

        /// <summary>
        /// Emas界面
        /// </summary>
        public void Awake()
        {
            CreateView();
        }

        /// <summary>
        /// 创建界面
        /// </summary>
        public void CreateView()
        {
            var fui = Game.Scene.GetComponent<FUIComponent>();
            fuiEmas = FUIDFDC_2Emas.CreateInstance();
            fuiEmas.Name = "DFDC_2Emas";
            fuiEmas.MakeFullScreenAndCenter();
            base.Window = fuiEmas.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = true;
            fui.Add(fuiEmas);
        }
        /// <summary>
        /// EMAS界面
        /// </summary>
        public void ShowView()
        {
            Show();
            // Coroutine starts the wait without blocking, so ShowView returns at once.
            AutoHide().Coroutine();
        }

        async ETVoid AutoHide()
        {
            await TimerComponent.Instance.WaitAsync(2500);
            // The guide state is reset only after the full wait and before the window hides.
            SlotsNoviceGuideHelper.InitState();
            Hide();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // The view is released after the base class disposes, and the field is nulled so it is
            // not reused.
            fuiEmas.Dispose();
            fuiEmas = null;
        }
    }
}
