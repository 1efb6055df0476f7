/*
 * Window where the player picks one of ten free-game options. All ten buttons share one handler.
 * It reads the index from the clicked button's data string and passes it to
 * FUIWL_2MainComponent.SetLongType. It also moves longControl to the matching page. A click flag
 * plus disabled touch lock the choice until the next Show, which also hides and resets the spine
 * animation. DelayHide later plays that animation, hides the window and raises the
 * "WL_2FreeGameHide" event.
 */
using ETModel;
using FairyGUI;
using System;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWL_2FreeGameComponentAwakeSystem : AwakeSystem<FUIWL_2FreeGameComponent>
    {
        public override void Awake(FUIWL_2FreeGameComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// 免费长图次数选择界面
    /// </summary>
    public class FUIWL_2FreeGameComponent : WindowComponent
    {
        private FUIWL_2FreeGame fuiFreeGame;
        /// <summary>
        /// Set by the first accepted click and cleared only by Show, so each showing accepts one
        /// choice.
        /// </summary>
        private bool isHaveClick = false;
        public void Awake()
        {
            CreateView();
            fuiFreeGame.btn_1.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_2.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_3.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_4.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_5.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_6.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_7.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_8.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_9.onClick.Add(OnClickTimesButton);
            fuiFreeGame.btn_10.onClick.Add(OnClickTimesButton);
        }

        public void CreateView()
        {
            // The view is registered with FUIComponent after its window component is attached.
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();
            fuiFreeGame = FUIWL_2FreeGame.CreateInstance();
            fuiFreeGame.Name = "WL_2FreeGame";
            fuiFreeGame.MakeFullScreenAndCenter();
            Window = fuiFreeGame.AddComponent<FUIWindowComponent>();
            component.Add(fuiFreeGame, false);
        }

        public override void Show()
        {
            isHaveClick = false;
            SetButtonState(true);
            fuiFreeGame.spineAnim.visible = false;
            // Reinitializes the spine skeleton so each showing starts DelayHide's animation from a
            // fresh state.
            fuiFreeGame.spineAnim.spineAnimation.Initialize(true);
            fuiFreeGame.longControl.SetSelectedIndex(0);
            base.Show();
        }

        private void OnClickTimesButton(EventContext context)
        {
            if (isHaveClick==true)
            {
                return;
            }
            MusicSoundComponent.Instance.PlaySound("sound_wl_2selectLong");
            isHaveClick = true;
            SetButtonState(false);
            // The button's data must be a numeric string. For example, data "2" gives index 2,
            // which goes to SetLongType and selects longControl page 3. A non-numeric value makes
            // Convert.ToInt32 throw after the buttons are already locked.
            var index = Convert.ToInt32(((GObject)context.sender).data.ToString());
            Game.Scene.GetComponent<FUIWL_2MainComponent>().SetLongType(index);
            // The page is offset by one because page 0 is the unselected page that Show resets to.
            fuiFreeGame.longControl.SetSelectedIndex(index + 1);
        }

        private void SetButtonState(bool isCanTouch)
        {
            fuiFreeGame.btn_1.touchable = isCanTouch;
            fuiFreeGame.btn_2.touchable = isCanTouch;
            fuiFreeGame.btn_3.touchable = isCanTouch;
            fuiFreeGame.btn_4.touchable = isCanTouch;
            fuiFreeGame.btn_5.touchable = isCanTouch;
            fuiFreeGame.btn_6.touchable = isCanTouch;
            fuiFreeGame.btn_7.touchable = isCanTouch;
            fuiFreeGame.btn_8.touchable = isCanTouch;
            fuiFreeGame.btn_9.touchable = isCanTouch;
            fuiFreeGame.btn_10.touchable = isCanTouch;
        }

        public async ETVoid DelayHide()
        {
            await TimerComponent.Instance.WaitAsync(1000);
            fuiFreeGame.spineAnim.visible = true;

            var trackEntry = fuiFreeGame.spineAnim.spineAnimation.AnimationState.SetAnimation(0, "animation", false);
            // Track times are in seconds. For example, start 0 and end 1.5 give 1500 ms, so the
            // wait below lasts 2500 ms.
            long time = (long)((trackEntry.AnimationEnd - trackEntry.AnimationStart) * 1000);
            await TimerComponent.Instance.WaitAsync(time+1000);
            Hide();
            
            // The event is raised only after the window is hidden.
            Game.EventSystem.Run("WL_2FreeGameHide");
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
