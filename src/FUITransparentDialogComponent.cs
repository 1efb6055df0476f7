/*
 * Non-modal, unanimated overlay that shows a quit-game countdown. QuitGameTip starts a countdown
 * tied to a new token and shows the window. ChangeTime rewrites the text once a second from 9
 * down, clamped at 0. Hide, HideQuitGame and Dispose all cancel the current token, which stops the
 * loop at its next check.
 */
using System.Threading;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUITransparentDialogComponentAwakeSystem : AwakeSystem<FUITransparentDialogComponent>
    {
        public override void Awake(FUITransparentDialogComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// 透明弹窗
    /// </summary>
    public class FUITransparentDialogComponent : WindowComponent
    {
        #region 字段

        private FUITransparentDialog transparentDialog;
        private bool IsCanCountDown;
        private CancellationTokenSource cancellationTokenSource;
        #endregion
        #region 事件函数


        public void Awake()
        {
            CreateView();
        }
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            transparentDialog = FUITransparentDialog.CreateInstance();
            transparentDialog.Name = "TransparentDialog";
            transparentDialog.MakeFullScreenAndCenter();
            Window = transparentDialog.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            IsModel = false;
            fuiComponent.Add(transparentDialog);
        }
        #endregion
        #region 公共方法

        /// <summary>
        /// Each call makes a new token source and starts another countdown loop. The old source is
        /// cancelled first so its loop ends.
        /// </summary>
        public void QuitGameTip()
        {
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            // The old source's cancel callback has already run by this point, so setting the flag
            // true here lets the new loop start.
            IsCanCountDown = true;
            ChangeTime(cancellationTokenSource.Token).Coroutine();
            Show();
        }
        private async ETVoid ChangeTime(CancellationToken token)
        {
            int time = 9;
            // Cancelling the token sets the shared IsCanCountDown to false. Either that or the
            // token check ends the loop.
            token.Register(()=> { IsCanCountDown = false; });
            while (IsCanCountDown && !token.IsCancellationRequested)
            {
                // The text shows 9, 8, ... 0 and then stays at 0 every second until cancelled.
                // Reaching 0 does not close the window.
                transparentDialog.TipText.text = DialogLanguageId.GetTimeOutQuitGame(time < 0 ? 0 : time);
                // Cancelling does not cut this wait short. The loop ends at the next check, up to
                // a second later, without writing the text again.
                await TimerComponent.Instance.WaitAsync(1000);
                time -= 1;
            }
        }
        public override void Hide()
        {
            cancellationTokenSource?.Cancel();
            base.Hide();
        }
        public void HideQuitGame()
        {
            // Cancels and hides only while the window is showing.
            if (Window.IsShowing)
            {
                Hide();
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            IsCanCountDown = false;
            base.Dispose();
        }
        #endregion
    }
}
