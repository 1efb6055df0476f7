/*
 * Creates a full-screen result window that counts a gold amount up and then closes itself. SetData
 * cancels any earlier run, starts a four-second linear count from zero toward the gold total,
 * plays a sound and shows the window. PlayGold waits 14 seconds before closing. A Collect click
 * before the count ends jumps to the final amount and closes after 2 seconds. All timers and the
 * count tween share one CancellationTokenSource, which is cancelled and replaced at each restart.
 * HideAndSendEvent closes only a showing window, then stops the counting sound and raises a finish
 * event chosen by the game type.
 */
using DG.Tweening;
using FairyGUI;
using System;
using System.Threading;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBank_FreeGameWinComponentAwakeSystem : AwakeSystem<FUIPigBank_FreeGameWinComponent>   // 定义方法 AwakeSystem new处理
    {
        public override void Awake(FUIPigBank_FreeGameWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIPigBank_FreeGameWinComponent : WindowComponent
    {
        private FUIPigBank_FreeGameWin PigBank_FreeGameWin;

        /// <summary>
        /// Replaced on SetData and on Collect; cancelling it also kills the count tween through the
        /// registration in PlayGold.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private Tweener tweener_1;
        /// <summary>
        /// True once the count has finished or Collect was pressed; later Collect clicks only play
        /// the click sound.
        /// </summary>
        private bool isComplete;
        public long goldNum;
        private int freeGameType;

        public void Awake()
        {
            CreateView();
            PigBank_FreeGameWin.Btn_Collect.onClick.Add(OnClickCollectButton);
        }

        private void CreateView()
        {
            FUIComponent fUIComponent = Game.Scene.GetComponent<FUIComponent>();
            this.PigBank_FreeGameWin = FUIPigBank_FreeGameWin.CreateInstance();
            this.PigBank_FreeGameWin.Name = "PigBank_FreeGameWin";
            this.PigBank_FreeGameWin.MakeFullScreenAndCenter();
            this.Window = this.PigBank_FreeGameWin.AddComponent<ETHotfix.FUIWindowComponent>();
            // Sorting order 5 is set before the view is added to the UI component.
            this.SortingOrder = 5;
            fUIComponent.Add(this.PigBank_FreeGameWin, false);
        }

        public void SetData(int freeGameCount, long Gold, int freeGameType)
        {
            this.freeGameType = freeGameType;
            goldNum = Gold;
            // Cancels a previous run's wait and tween before a new token is made.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            tweener_1 = null;
            isComplete = false;
            PlayGold(Gold, freeGameCount, cancellationTokenSource.Token).Coroutine();
            MusicSoundComponent.Instance.PlaySound("sound_pigbank_freegameWin");
            Show();
        }

        private async ETVoid PlayGold(long Gold, int freeGameCount, CancellationToken cancellationToken)
        {
            PigBank_FreeGameWin.Times.text = freeGameCount.ToString();
            PigBank_FreeGameWin.Gold.text = "";
            MusicSoundComponent.Instance.PlayCanStopSound("sound_pigbank_countScores");
            // Lets Collect or a new SetData stop the count tween mid-way.
            cancellationToken.Register(() =>
            {
                tweener_1?.Kill();
            });
           
            // The getter always returns 0, so the tween starts at zero. Each step is written
            // through the setter, truncated to long; a total of 1000 shows about 500 after two
            // seconds.
            double baseScore = 0;
            tweener_1 = DOTween.To(() =>
            {
                return baseScore;
            }, (value) =>
            {
                GoldHelper.SetGold(PigBank_FreeGameWin.Gold, (long)value);
            }, Gold, 4).SetEase(Ease.Linear);
          
            // A natural finish marks the count complete, so a Collect click no longer shortens the
            // 14-second wait.
            tweener_1.onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(PigBank_FreeGameWin.Gold).Coroutine();
                isComplete = true;
            };
           
            // Closes after 14 seconds unless the wait is cancelled first.
            await SlotsHelper.Wait(14000, cancellationToken);
            HideAndSendEvent();
        }

        private void OnClickCollectButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (isComplete)
                return;
            isComplete = true;
            // Shows the full amount at once, because cancelling next kills the tween before it
            // reaches the total.
            GoldHelper.SetGold(PigBank_FreeGameWin.Gold, goldNum);
          
            cancellationTokenSource?.Cancel();

            // A fresh token keeps the 2000 ms AutoHide wait independent of the cancelled one.
            cancellationTokenSource = new CancellationTokenSource();
            SlotsHelper.PlayGoldScale(PigBank_FreeGameWin.Gold).Coroutine();
            AutoHide(cancellationTokenSource.Token).Coroutine();
        }

        private async ETVoid AutoHide(CancellationToken cancellationToken)
        {
            await SlotsHelper.Wait(2000, cancellationToken);
            HideAndSendEvent();
        }


        private void HideAndSendEvent()
        {
            // The IsShowing check makes a second call after the window has closed do nothing, so
            // each showing raises its finish event once.
            if (Window.IsShowing)
            {
                Hide();
                MusicSoundComponent.Instance.StopCanStopSound("sound_pigbank_countScores");
                // Type 0 raises the free game finish event; any other value raises the bonus game
                // finish event.
                if (freeGameType == 0)
                {
                    Game.EventSystem.Run("PigBankFreeGameGameFinish");
                }
                else
                {
                    Game.EventSystem.Run("PigBankBonusGameFinish");
                }
                
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();
            // Cancelling here stops any pending wait and the count tween.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
