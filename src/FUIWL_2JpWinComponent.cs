/*
 * Settlement window for a JP win. It works like the free-game results window: SetData starts one
 * cancellation source that is shared by a gold count-up and an auto-hide. The close button and the
 * auto-hide both run "WL_2JpWinFinsh" and hide the window. SetData also stops the background music
 * and selects the state page from jpType.
 */
using ETModel;
using FairyGUI;
using System;
using System.Threading;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWL_2JpWinComponentAwakeSystem : AwakeSystem<FUIWL_2JpWinComponent>
    {
        public override void Awake(FUIWL_2JpWinComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// JP结算界面
    /// </summary>
    public class FUIWL_2JpWinComponent : WindowComponent
    {
        private FUIWL_2JpWin JpWinComponent;
        private CancellationTokenSource cancellationTokenSource;
        public void Awake()
        {
            CreateView();
            JpWinComponent.Btn_KembaliKeGame.onClick.Add(OnClickCloseButton);
        }
        public void CreateView()
        {
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();
            JpWinComponent = FUIWL_2JpWin.CreateInstance();
            JpWinComponent.Name = "WL_2JpWin";
            JpWinComponent.MakeFullScreenAndCenter();
            Window = JpWinComponent.AddComponent<FUIWindowComponent>();
            component.Add(JpWinComponent, false);
        }

        public void SetData(long gold, int jpType)
        {
            // The music is stopped before the win sound so the two do not overlap.
            MusicSoundComponent.Instance.StopMusic();
            cancellationTokenSource = new CancellationTokenSource();
            PlaySpineAnim(gold, cancellationTokenSource.Token).Coroutine();

            // jpType is 1-based here: jpType 1 selects page 0 and jpType 4 selects page 3.
            JpWinComponent.state.selectedIndex = jpType - 1;

            MusicSoundComponent.Instance.PlaySound("sound_wl_2freegame_win");
            base.Show();
            AutoHide(cancellationTokenSource.Token).Coroutine();
        }

        public async ETVoid PlaySpineAnim(long gold, CancellationToken cancellationToken)
        {
            JpWinComponent.JpWinText.text = "";
            await TimerComponent.Instance.WaitAsync(500, cancellationToken);
            var baseScore = 0d;
            // Counts the text up from 0 to gold over 3 seconds at a linear rate. Each value is
            // truncated to long.
            var tween = DOTween.To(() => baseScore, value => GoldHelper.SetGold(JpWinComponent.JpWinText, (long)value), gold, 3f).SetEase(Ease.Linear);
            tween.timeScale = SlotsHelper.SlotsTimeScale;
            tween.onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(JpWinComponent.JpWinText).Coroutine();
            };
        }

        public void OnClickCloseButton()
        {
            cancellationTokenSource?.Cancel();
            Game.EventSystem.Run("WL_2JpWinFinsh");
            Hide();
        }

        public async ETVoid AutoHide(CancellationToken cancellationToken)
        {
            // The wait is the scaled 3-second count plus 2000 ms; for example, scale 1 gives 5000
            // ms.
            await TimerComponent.Instance.WaitAsync((long)(3000 / SlotsHelper.SlotsTimeScale) + 2000, cancellationToken);
            // Skipped if the close button already hid the window and cancelled the source.
            if (Window.IsShowing)
            {
                Game.EventSystem.Run("WL_2JpWinFinsh");
                Hide();
                cancellationTokenSource?.Cancel();
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Cancels any pending count-up start or auto-hide before the window is torn down.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            base.Dispose();
        }
    }
}
