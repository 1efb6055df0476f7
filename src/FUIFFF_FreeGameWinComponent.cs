/*
 * Shows the free-game total win window with a count-up and an automatic close. SetData makes a
 * cancellation source whose token drives two coroutines. One clears the text, waits 0.5 s and then
 * counts up to the total. The other waits 5 s, raises "FFF_FreeGameFinsh", hides the window and
 * cancels the token. Dispose cancels the token before tearing down the view.
 */
using ETModel;
using FairyGUI;
using System;

using System.Threading;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFF_FreeGameWinComponentAwakeSystem : AwakeSystem<FUIFFF_FreeGameWinComponent>
    {
        public override void Awake(FUIFFF_FreeGameWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIFFF_FreeGameWinComponent : WindowComponent
    {
        private FUIFFF_FreeGameWin FuiFFF_FreeGameWin;
        private CancellationTokenSource cancellationTokenSource;

        public void Awake()
        {
            CreateView();
            // With these false, both transitions follow the engine time scale.
            FuiFFF_FreeGameWin.t0.ignoreEngineTimeScale = false;
            FuiFFF_FreeGameWin.t1.ignoreEngineTimeScale = false;
        }

        public void CreateView()
        {
            FUIComponent uiManagerComponent = Game.Scene.GetComponent<FUIComponent>();

            FuiFFF_FreeGameWin = FUIFFF_FreeGameWin.CreateInstance();
            FuiFFF_FreeGameWin.Name = "FFF_FreeGameWin";
            FuiFFF_FreeGameWin.MakeFullScreenAndCenter();
            Window = FuiFFF_FreeGameWin.AddComponent<FUIWindowComponent>();
            uiManagerComponent.Add(FuiFFF_FreeGameWin, false);
        }

        public void SetData(long gold)
        {
            cancellationTokenSource = new CancellationTokenSource();
            PlaySpineAnim(gold, cancellationTokenSource.Token).Coroutine();
            Show();

            AutoHide(cancellationTokenSource.Token).Coroutine();
        }

        public async ETVoid PlaySpineAnim(long gold, CancellationToken cancellationToken)
        {
            FuiFFF_FreeGameWin.freeWinText.text = "";
            await SlotsHelper.Wait(500, cancellationToken);

            double baseScore = 0;
            // Tweens a double from 0 to gold over 3 s at a linear rate, writing each value
            // truncated to long; for example, gold 1000 shows 500 at 1.5 s. The gold scale effect
            // runs on completion.
            DOTween.To(() => baseScore, value => GoldHelper.SetGold(this.FuiFFF_FreeGameWin.freeWinText, (long) value), gold, 3).SetEase(Ease.Linear).onComplete = () =>
            { SlotsHelper.PlayGoldScale(FuiFFF_FreeGameWin.freeWinText).Coroutine(); }; 
        }

        private async ETVoid AutoHide(CancellationToken cancellationToken)
        {
            await SlotsHelper.Wait(5000, cancellationToken);
            Game.EventSystem.Run("FFF_FreeGameFinsh");
            Hide();
            // Hides first, then cancels the token shared with PlaySpineAnim.
            cancellationTokenSource?.Cancel();
        }

        public override void Dispose()
        {

            if (this.IsDisposed)
            {
                return;
            }
            // Cancels the shared token before disposal so coroutines waiting on it are cancelled.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            base.Dispose();
            FuiFFF_FreeGameWin.Dispose();
            FuiFFF_FreeGameWin = null;
        }

    }
}
