/*
 * Free-game results window. Each SetData call makes one cancellation source shared by two
 * coroutines. One counts the win text up from 0 to the gold amount, and the other hides the window
 * after a delay. The close button and the auto-hide path both run the "WL_2FreeGameFinsh" event
 * and hide the window. Whichever runs first cancels the token, so the other one does nothing.
 */
using ETModel;
using FairyGUI;
using System;
using System.Threading;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWL_2FreeGameWinComponentAwakeSystem : AwakeSystem<FUIWL_2FreeGameWinComponent>
    {
        public override void Awake(FUIWL_2FreeGameWinComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// 免费游戏结算界面
    /// </summary>
    public class FUIWL_2FreeGameWinComponent : WindowComponent
    {
        private FUIWL_2FreeGameWin FuiWLFreeGameWin;
        private CancellationTokenSource cancellationTokenSource;
        public void Awake()
        {
            CreateView();
            FuiWLFreeGameWin.Btn_KembaliKeGame.onClick.Add(OnClickCloseButton);
        }
        public void CreateView()
        {
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();
            FuiWLFreeGameWin = FUIWL_2FreeGameWin.CreateInstance();
            FuiWLFreeGameWin.Name = "WL_2FreeGameWin";
            FuiWLFreeGameWin.MakeFullScreenAndCenter();
            Window = FuiWLFreeGameWin.AddComponent<FUIWindowComponent>();
            component.Add(FuiWLFreeGameWin, false);
        }

        public void SetData(long gold, int count)
        {
            // Each round gets its own source, so cancelling it stops only this round's pending
            // count-up start and auto-hide.
            cancellationTokenSource = new CancellationTokenSource();
            PlaySpineAnim(gold, cancellationTokenSource.Token).Coroutine();
            FuiWLFreeGameWin.freeGameText.text = count.ToString();
            MusicSoundComponent.Instance.PlaySound("sound_wl_2freegame_win");
            base.Show();
            AutoHide(cancellationTokenSource.Token).Coroutine();
        }

        public async ETVoid PlaySpineAnim(long gold, CancellationToken cancellationToken)
        {
            FuiWLFreeGameWin.freeWinText.text = "";
            // A cancel during this 500 ms delay skips the count-up entirely.
            await TimerComponent.Instance.WaitAsync(500, cancellationToken);

            var baseScore = 0d;
            // Tweens a double from 0 to gold over 3 seconds at a linear rate. Each step writes the
            // value truncated to long into the text.
            var tween = DOTween.To(() => baseScore, value => GoldHelper.SetGold(FuiWLFreeGameWin.freeWinText, (long)value), gold, 3f).SetEase(Ease.Linear);
            // A time scale of 2 makes the 3-second count finish in 1.5 seconds, matching the
            // scaled delay in AutoHide.
            tween.timeScale = SlotsHelper.SlotsTimeScale;
            tween.onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(FuiWLFreeGameWin.freeWinText).Coroutine();
            };
        }

        public void OnClickCloseButton()
        {
            // Cancelling first stops AutoHide from running the finish event a second time.
            cancellationTokenSource?.Cancel();
            Game.EventSystem.Run("WL_2FreeGameFinsh");
            Hide();
        }

        public async ETVoid AutoHide(CancellationToken cancellationToken)
        {
            // Waits for the scaled 3-second count plus 2000 ms. Scale 1 gives 5000 ms and scale 2
            // gives 3500 ms.
            await TimerComponent.Instance.WaitAsync((long)(3000 / SlotsHelper.SlotsTimeScale) + 2000, cancellationToken);
            // If the window was already hidden by another path, the event is not raised again.
            if (Window.IsShowing)
            {
                Game.EventSystem.Run("WL_2FreeGameFinsh");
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
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            base.Dispose();
        }
    }
}
