/*
 * Drives the panda free-game choice window. SetData resets the window, fills in the counts and
 * shows it. The player then picks either free spins or an immediate credit prize, and the choice
 * is reported to the panda main state machine. The isHaveSelect flag lets only the first click
 * after each SetData take effect. Three cancellation sources each guard one chain of timed steps
 * (settle count-up, music switch, delayed close), and SetData cancels and replaces all three.
 * SettleCallBack takes the awarded amounts, counts the prize up, and hands off to ImmediateStop,
 * which hides the window and passes totalGold to the state machine.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDAFreeGameComponentAwakeSystem : AwakeSystem<FUIPANDAFreeGameComponent>
    {
        public override void Awake(FUIPANDAFreeGameComponent self)
        {
            self.Awake();
        }
    }

    public class FUIPANDAFreeGameComponent : WindowComponent
    {
        private FUIPANDAFreeGame fuiFreeGame;

        /// <summary>
        /// Set by the first button handled after SetData; it blocks the other buttons until SetData
        /// clears it again.
        /// </summary>
        private bool isHaveSelect = false;
        /// <summary>
        /// Guards the waits in SettleCallBack and ImmediateStop; cancelling it also kills tweener1
        /// through the callback registered in SettleCallBack.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Guards the music switch in PlayMusic; the close button cancels it when leaving.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_1;
        /// <summary>
        /// Guards the wait before DelayRequest hides the window and reports the choice.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_2;

        /// <summary>
        /// Prize count-up tween started by SettleCallBack; it is killed on cancellation or when
        /// ImmediateStop forces the final value.
        /// </summary>
        private Tweener tweener1;

        #region AWAKE

        public void Awake()
        {
            CreateView();
            fuiFreeGame.Btn_CreditPrize.self.onClick.Add(OnClickCreditPrizeeButton);
            fuiFreeGame.Btn_FreeGame.self.onClick.Add(OnClickFreeGameButton);
            fuiFreeGame.Btn_Return.onClick.Add(OnClickCloseButton);
        }

        private void CreateView()
        {
            FUIComponent fuiBinder = Game.Scene.GetComponent<FUIComponent>();
            fuiFreeGame = FUIPANDAFreeGame.CreateInstance();
            fuiFreeGame.Name = "PANDAFreeGame";
            fuiFreeGame.MakeFullScreenAndCenter();
            Window = fuiFreeGame.AddComponent<FUIWindowComponent>();
            fuiBinder.Add(fuiFreeGame);
        }

        #endregion

        #region PUBLIC Method

        /// <summary>
        /// 设置免费游戏次数
        /// </summary>
        public void SetData(int freeGameCount, long bet, bool isFirst)
        {
            tweener1 = null;

            // Each source is cancelled before it is replaced, so a wait still pending from an
            // earlier showing ends instead of running on into this one.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            cancellationTokenSource_1?.Cancel();
            cancellationTokenSource_1 = new CancellationTokenSource();
            cancellationTokenSource_2?.Cancel();
            cancellationTokenSource_2 = new CancellationTokenSource();
            PlayMusic(cancellationTokenSource_1.Token).Coroutine();

            // The return button is hidden on the first offer, so the player must choose free games
            // or the prize.
            fuiFreeGame.Btn_Return.visible = !isFirst;

            // Index 0 is the unchosen view; the free-game button sets 2 and the credit-prize
            // button sets 1.
            fuiFreeGame.state.selectedIndex = 0;
            fuiFreeGame.CreditPrize.visible = false;
            isHaveSelect = false;

            // Maximum and minimum prizes are the bet times 118 and times 4 per free game; for
            // example, bet 100 with 12 free games gives 141,600 and 4,800 before abbreviation.
            fuiFreeGame.Btn_CreditPrize.maxText.text = GoldHelper.ToAbbreviationNumber(bet * 118 * freeGameCount, true);
            fuiFreeGame.Btn_CreditPrize.minText.text = GoldHelper.ToAbbreviationNumber(bet * 4 * freeGameCount, true);
            fuiFreeGame.Btn_FreeGame.timesText.text = freeGameCount.ToString();

            Show();
        }

        private async ETVoid PlayMusic(CancellationToken cancellationToken)
        {
            MusicSoundComponent.Instance.PlayMusic("bg_panda_freeggame_before");
            // The second track starts only if the window is still showing after the 2250 ms wait.
            await TimerComponent.Instance.WaitAsync(2250, cancellationToken);
            if(Window.IsShowing)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_panda_taicheng");
            }
        }

        /// <summary>
        /// 关闭免费进行游戏
        /// </summary>
        private void OnClickCloseButton()
        {
            // Ignored once any choice has been made, so a choice and a close cannot both reach the
            // state machine.
            if (!isHaveSelect)
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                isHaveSelect = true;
                CloseButtonDelayRequest();
            }
        }

        private void OnClickFreeGameButton()
        {
            if (!isHaveSelect)
            {
                MusicSoundComponent.Instance.PlaySound("sound_panda_freeggame_select");
                isHaveSelect = true;
                fuiFreeGame.state.selectedIndex = 2;
                // Hiding and reporting wait 3000 ms on cancellationTokenSource_2.
                DelayRequest().Coroutine();
            }
        }

        /// <summary>
        /// 给予了奖励的完成回调
        /// </summary>
        public async ETVoid SettleCallBack(long gold, long totalGold)
        {
            // Clears the text before the intro animation, so no old amount shows during the 2000
            // ms wait.
            fuiFreeGame.creditPrizeText.text = "";
            fuiFreeGame.CreditPrize_2.Play();
            await TimerComponent.Instance.WaitAsync(2000, cancellationTokenSource.Token);

            MusicSoundComponent.Instance.PlaySound("sound_paman_scrollStop");

            double baseScore = 0f;

            // Cancelling this source kills the count-up; each call adds another registration to
            // the same token.
            cancellationTokenSource.Token.Register(() =>
            {
                tweener1.Kill();
            });
            
            // Counts linearly from 0 to gold over 5 seconds and writes each step as a whole
            // number.
            tweener1 = DOTween.To(() => baseScore, value =>
            {
                GoldHelper.SetGold(fuiFreeGame.creditPrizeText, (long) value);
            }, gold, 5f).SetEase(Ease.Linear);

            // ImmediateStop cuts the 5-second count off at 2300 ms and sets the exact amount.
            ImmediateStop(gold, totalGold, cancellationTokenSource.Token).Coroutine();
        }

        /// <summary>
        /// Waits 2300 ms, stops the count-up, writes the exact gold and pulses the text; 1500 ms
        /// later it hides the window and passes totalGold to the state machine.
        /// </summary>
        public async ETVoid ImmediateStop(long gold, long totalGold, CancellationToken cancellationToken)
        {
            await TimerComponent.Instance.WaitAsync(2300, cancellationToken);
            tweener1?.Kill();
            GoldHelper.SetGold(fuiFreeGame.creditPrizeText, gold);
            SlotsHelper.PlayGoldScale(fuiFreeGame.creditPrizeText).Coroutine();
            await TimerComponent.Instance.WaitAsync(1500, cancellationToken);
            Hide();
            Game.Scene.GetComponent<FUIPANDAMainComponent>().FSMComponent.FreeGameImmediateSettle(totalGold);
        }

        /// <summary>
        /// 直接领奖
        /// </summary>
        private void OnClickCreditPrizeeButton()
        {
            if (!isHaveSelect)
            {
                MusicSoundComponent.Instance.PlaySound("sound_panda_freeggame_select");
                MusicSoundComponent.Instance.StopMusic();
                isHaveSelect = true;
                fuiFreeGame.state.selectedIndex = 1;
                // Sends the immediate settle request without waiting for it here.
                SlotsPANDAHelper.RequestImmediateSettleAsync().Coroutine();
            }
        }

        /// <summary>
        /// Unlike DelayRequest, this path hides and reports at once and also cancels the pending
        /// music switch.
        /// </summary>
        private void CloseButtonDelayRequest()
        {
            Hide();
            cancellationTokenSource_1?.Cancel();
            Game.Scene.GetComponent<FUIPANDAMainComponent>().FSMComponent.FreeGameSelectOver();
        }


        private async ETVoid DelayRequest()
        {
            await SlotsHelper.Wait(3000, cancellationTokenSource_2.Token);
            Hide();
            Game.Scene.GetComponent<FUIPANDAMainComponent>().FSMComponent.FreeGameSelectOver();
        }

        #endregion

        #region 释放资源

        public override void Dispose()
        {
            // Returns early on a second Dispose, so the view is not disposed twice.
            if(IsDisposed)return;
            base.Dispose();
            fuiFreeGame.Dispose();
            fuiFreeGame = null;
            // Cancelling each source ends its pending waits, and cancelling the first one also
            // kills a running count-up through its registered callback.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            cancellationTokenSource_1?.Cancel();
            cancellationTokenSource_1 = null;
            cancellationTokenSource_2?.Cancel();
            cancellationTokenSource_2 = null;
        }

        #endregion
    }
}
