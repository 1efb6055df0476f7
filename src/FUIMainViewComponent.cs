/*
 * Drives the main betting table screen: it builds the view, turns its child objects into bet
 * button, player seat and history item wrappers, and runs each round from server messages. A round
 * starts in EnterGame or EnterNextGame, which checks the server clock against the round window and
 * calls StartBet. StartBet re-enables the buttons and launches a cancellable countdown that, once
 * it reaches zero, disables betting, plays the transition and fires the "Mmjl_Run" event. Bet
 * replies arrive through YafenCallBack and are applied once SetResult marks the betting phase as
 * over. StartSettle then flashes the lit buttons, settles every seat and counts the player's total
 * up before asking for the next round. The flags isCanBetting, isSettleOrCutDown, isCanXuya and
 * isAutoXuya are shared by these paths and decide which input and replies take effect.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;
using UnityEngine;
using Google.Protobuf.Collections;
using DG.Tweening;

using System.Threading;
using System;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Bet buttons, seats and history items are found by list index, so their order must match the
    /// child order of the view.
    /// </summary>
    public class FUIMainViewComponent : Component
    {
        /// <summary>
        /// Created in CreateView and read by every property setter, so no setter may run before
        /// Awake has built the view.
        /// </summary>
        private FUIMMJL_MainView fuiMainView;

        private List<FUIBetButtonComponent> betItemsList;

        private List<FUIPlayerItemComponent> playerItemList;
        private List<FUIHistoryItemCompoment> historyItems;

        public long gameId { get; private set; }
        /// <summary>
        /// Backing value for ScoreTotal; the settlement tween writes the label directly and commits
        /// here only when it completes.
        /// </summary>
        private long scoreTotal;
        public long ScoreTotal
        {
            get { return scoreTotal; }
            // Each write also refreshes the total label and the player's own seat, so += on this
            // property updates the UI as well.
            set
            {
                scoreTotal = value;
                GoldHelper.SetGold(fuiMainView.MainBet.totalSocre_text, value);
                UpdateSelfGold(value);
            }
        }

        private long scoreWin;
        public long ScoreWin
        {
            get { return scoreWin; }
            set
            {
                scoreWin = value;
                GoldHelper.SetGold(fuiMainView.MainBet.winSocre_text, value);
            }
        }

        private int rate;
        public int Rate
        {
            get { return rate; }
            set
            {
                rate = value;
                GoldHelper.SetGold(fuiMainView.MainBet.changeRate_Button.rate_text, value);
            }
        }

        /// <summary>
        /// Rate options filled in Init; ChangeRate cycles through them and Awake uses entry 0, so
        /// the list must not be empty.
        /// </summary>
        public List<int> dataYaFenRate { get; private set; } 


        /// <summary>
        /// True only while the player may place, repeat or cancel bets in the current round.
        /// </summary>
        public bool isCanBetting;

        /// <summary>
        /// Set once the countdown has ended or a result has arrived; until then, bet replies are
        /// stored but not applied.
        /// </summary>
        private bool isSettleOrCutDown;

        private int btnRateIndex;
        public int BtnRateIndex
        {
            get { return btnRateIndex; }
            set { btnRateIndex = value; }
        }
        private int time;
        /// <summary>
        /// Shows the remaining seconds, clamped to "0" when negative, and turns red at 5 or below.
        /// </summary>
        private int Time
        {
            get { return time; }
            set
            {
                time = value;
                fuiMainView.MainBet.countDown_text.text = value <= 0 ? "0" : value.ToString();
                fuiMainView.MainBet.countDown_text.color = value > 5 ? Color.white : Color.red;
            }
        }


        /// <summary>
        /// Counts accepted bet requests this round; above zero, a bet reply also refreshes each
        /// button's repeat amount.
        /// </summary>
        private int YaFenTimes { get; set; }

        public long EndTime { get; set; }
        /// <summary>
        /// Allows one repeat per round; XuYa clears it and StartBet or the cancel button sets it
        /// again.
        /// </summary>
        private bool isCanXuya;
        /// <summary>
        /// Auto repeat mode, switched on by a long press and off by a click, a cancel or a lack of
        /// gold.
        /// </summary>
        private bool isAutoXuya;

        /// <summary>
        /// Maps each lit index to the bet button indices that light up with it, e.g. 5 maps to
        /// buttons 5, 13, 16 and 20.
        /// </summary>
        private Dictionary<int, List<int>> resultTable;
        private RepeatedField<NKNV> historyList;
        /// <summary>
        /// Latest bet reply for the player, kept until the result arrives; StartBet clears it each
        /// round.
        /// </summary>
        private M2C_Yafen yafenInfo;

        private M2C_JLJS settleInfo;
        // The settlement count-up of the total, killed when the view is disposed.
        private Tweener settleTween;

        private LongPressGesture autoXuya_LongPress;
        /// <summary>
        /// Touch id recorded by the click handler so the long press can cancel that click.
        /// </summary>
        private int touchId;

        /// <summary>
        /// Replaced in each StartBet and cancelled in Dispose to stop the countdown loop.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        private void CreateView()
        {
            FUIComponent figui = Game.Scene.GetComponent<FUIComponent>();
            fuiMainView = FUIMMJL_MainView.CreateInstance();
            fuiMainView.Name = "MMJL_MainView";
            fuiMainView.MakeFullScreenAndCenter();
            figui.Add(fuiMainView, true);
        }

        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("MMJL_MainView");
        }

        public void Awake()
        {
            // CreateView must run before Init, which walks the view's children, and Init must run
            // before Rate, which reads dataYaFenRate.
            CreateView();
            yafenInfo = null;
            Init();
            YaFenTimes = 0;
            isAutoXuya = false;
            isCanBetting = false;
            Rate = dataYaFenRate[0];
            fuiMainView.MainBet.clockPos.Stop();
            BindEvent();
            // StartSettle advances this before playing, so the first settlement plays track 2.
            bgMusicIndex = 1;

            btnRateIndex = 0;
        }

        public Vector2 GetGoldScreenPos()
        {
            // Returns Vector2.zero when no seat holds the player's id.
            for (int i = 0; i < playerItemList.Count; i++)
            {
                if (playerItemList[i].AccountId == UserInfoComponent.Instance.UserInfo.NPlayerId)
                {
                    return playerItemList[i].GetGoldScreenPos();
                }
            }

            return Vector2.zero;
        }

        private void BindEvent()
        {
            fuiMainView.MainBet.xuYa_Button.self.onClick.Add(OnClickXuYaButton);
            fuiMainView.MainBet.cancelYaZhu_Button.onClick.Add(OnClickCancelButton);
            fuiMainView.MainBet.changeRate_Button.self.onClick.Add(OnClickChangStateButton);
            fuiMainView.Btn_chat.self.onClick.Add(OnClickChatButton);

            // A press held for 0.5 s fires once and switches on auto repeat, separately from the
            // plain click handler.
            autoXuya_LongPress = new LongPressGesture(fuiMainView.MainBet.xuYa_Button.self);
            autoXuya_LongPress.trigger = 0.5f;
            autoXuya_LongPress.once = true;
            autoXuya_LongPress.onAction.Add(StartAutoXuYa);
        }

        private void StartAutoXuYa()
        {
            // Cancels the click recorded for touchId, so releasing the long press is not also
            // handled as a click that would switch auto repeat off again.
            Stage.inst.CancelClick(touchId);
            if (!isAutoXuya)
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                isAutoXuya = true;
                fuiMainView.MainBet.xuYa_Button.AutoXuYa_Control.selectedIndex = 1;
                // Outside the betting phase, only the mode is set, and StartBet applies it next
                // round.
                if (isCanBetting)
                {
                    XuYa();
                }
            }
        }


        public void UpdateGold(long gold)
        {
            // Goes through the property, so the label and the own seat are refreshed too.
            ScoreTotal += gold;
        }

        private void Init()
        {
            historyItems = new List<FUIHistoryItemCompoment>();
            betItemsList = new List<FUIBetButtonComponent>();
            playerItemList = new List<FUIPlayerItemComponent>();

            dataYaFenRate = MMJLHelper.GetRates();

            resultTable = new Dictionary<int, List<int>>();

            // Lit index 0 lights only button 0; indices 1 to 12 each add three shared buttons from
            // 13 to 21, which makes 22 buttons in all.
            resultTable[0] = new List<int> { 0 };
            resultTable[1] = new List<int> { 1, 13, 15, 19 };
            resultTable[2] = new List<int> { 2, 14, 15, 19 };
            resultTable[3] = new List<int> { 3, 13, 15, 19 };
            resultTable[4] = new List<int> { 4, 14, 16, 19 };
            resultTable[5] = new List<int> { 5, 13, 16, 20 };
            resultTable[6] = new List<int> { 6, 14, 16, 20 };
            resultTable[7] = new List<int> { 7, 13, 17, 20 };
            resultTable[8] = new List<int> { 8, 14, 17, 20 };
            resultTable[9] = new List<int> { 9, 13, 17, 21 };
            resultTable[10] = new List<int> { 10, 14, 18, 21 };
            resultTable[11] = new List<int> { 11, 13, 18, 21 };
            resultTable[12] = new List<int> { 12, 14, 18, 21 };

            // Seats are taken from root children in the left or right player groups, in child
            // order; that order is the seat position used by role.Pos.
            for (int i = 0; i < fuiMainView.self.numChildren; i++)
            {
                if (fuiMainView.self.GetChildAt(i).group == fuiMainView.left_player
                    ||fuiMainView.self.GetChildAt(i).group == fuiMainView.right_player)
                {
                    playerItemList.Add(FUIPlayerItemComponent.GetFromPool(fuiMainView.self.GetChildAt(i),this));
                }
            }
            // Bet buttons come from the BetItems group in child order, so list index i is button i
            // in resultTable and in the 22-entry bet lists.
            for (int i = 0; i < fuiMainView.MainBet.self.numChildren; i++)
            {
                if (fuiMainView.MainBet.self.GetChildAt(i).group == fuiMainView.MainBet.BetItems)
                {
                    betItemsList.Add(FUIBetButtonComponent.Create(fuiMainView.MainBet.self.GetChildAt(i),this));
                }
            }

            for (int i = 0; i < fuiMainView.HistoryTop.self.numChildren; i++)
            {
                if (fuiMainView.HistoryTop.self.GetChildAt(i).group == fuiMainView.HistoryTop.historyItems_group)
                {
                    historyItems.Add(FUIHistoryItemCompoment.Create(fuiMainView.HistoryTop.self.GetChildAt(i),this));
                }
            }
            fuiMainView.MainBet.xuYa_Button.autoXuya_effect.SetNativeObject(
                new GoWrapper(MMJLHelper.GetEffectAsset("ui_fx_2")));
        }

        public void EnterGame(M2C_TableJLObjects info)
        {
            // The history list is kept by reference, and UpdateHistory may remove entries from it.
            historyList = info.Histroy;
            gameId = info.Id;
            // Only the player's own entry sets the total; if it is absent, ScoreTotal keeps its
            // value.
            for (int i = 0; i < info.Players.Count; i++)
            {
                if (info.Players[i].ShowInfo.Id == Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId)
                {
                    ScoreTotal = info.Players[i].ShowInfo.FGold;
                    break;
                }

            }

            ScoreWin = 0;
            UpdateHistory();
            TurnAllBet(EButtonState.disable);

            long nowTime = Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();
            EndTime = info.EndTime;
            // Betting starts only inside the window StartTime to EndTime; after EndTime, the next
            // round is requested; before StartTime, the buttons stay disabled and nothing is
            // scheduled here.
            if (info.EndTime > nowTime && nowTime >= info.StartTime)
            {
                RefreshTime();
                StartBet();
            }
            else if (info.EndTime <= nowTime)
            {
                MMJLHelper.RequesttNextGameInfo().Coroutine();
            }
        }

        private void RefreshTime()
        {
            long nowTime = Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();
            // Server ticks are divided by 10,000,000 to get seconds, then 4 is taken off; e.g.
            // 150,000,000 ticks left gives 15 - 4 = 11.
            this.Time = (int)((EndTime - nowTime) / 10000000) -4;
        }

        /// <summary>
        /// Same window check as EnterGame for a following round, without reloading the history or
        /// the total.
        /// </summary>
        public void EnterNextGame(M2C_JLInfo info)
        {
            gameId = info.NId;
            TurnAllBet(EButtonState.disable);

            long nowTime = Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();
            EndTime = info.EndTime;
            if (info.EndTime > nowTime && nowTime >= info.StartTime)
            {
                RefreshTime();
                StartBet();
            }
            else if (info.EndTime <= nowTime)
            {
                MMJLHelper.RequesttNextGameInfo().Coroutine();
            }
        }

        private void StartBet()
        {
            // Clears last round's reply and flags so that replies apply only after this round's
            // countdown or result.
            yafenInfo = null;
            isSettleOrCutDown = false;
            isCanXuya = true;
            YaFenTimes = 0;

            for (int i = 0; i < betItemsList.Count; i++)
            {
                betItemsList[i].Score = 0;
            }

            TurnAllBet(EButtonState.normal);

            // In auto mode, betting stays locked until StartAutoXuya repeats the stakes after 500
            // ms, so no click can add a bet first.
            if (isAutoXuya)
            {
                isCanBetting = false;
                StartAutoXuya().Coroutine();
            }
            else
            {
                isCanBetting = true;
            }

            // Each round gets a new token source, which Dispose cancels to end the loop.
            cancellationTokenSource = new CancellationTokenSource();
            BettingCutDown(cancellationTokenSource.Token).Coroutine();
            MMJLHelper.RequestSysPlayerGold().Coroutine();
        }

        private async ETTask StartAutoXuya()
        {
            await ETModel.TimerComponent.Instance.WaitAsync(500);
            isCanBetting = true;
            XuYa();
        }

        /// <summary>
        /// Re-places the saved repeat amounts of every button as one request, once per round.
        /// </summary>
        private void XuYa()
        {
            if (isCanXuya == false)
            {
                return;
            }
            long contorlBalance = 0;
            long yaFenBalance = 0;
            // contorlBalance is the sum of repeat amounts and yaFenBalance the stake already on
            // the table this round.
            for (int i = 0; i < betItemsList.Count; i++)
            {
                contorlBalance += betItemsList[i].ScoreXuya;
                yaFenBalance += betItemsList[i].Score;
            }
            if (contorlBalance > 0)
            {
                // The current stake counts as spendable because it is refunded first; e.g. total
                // 100, stake 20, repeat 110 gives 120 >= 110, so it goes ahead.
                if (ScoreTotal + yaFenBalance >= contorlBalance)
                {
                    ScoreTotal += yaFenBalance;
                    for (int j = 0; j < betItemsList.Count; j++)
                    {
                        betItemsList[j].XuYa();
                    }
                    var yafenCs = new List<long>();

                    // The request always carries exactly 22 entries, one per button, so
                    // betItemsList must hold at least 22.
                    for (int i = 0; i < 22; i++)
                    {
                        yafenCs.Add(betItemsList[i].ScoreXuya);
                    }

                    MMJLHelper.RequestYaFen(yafenCs, gameId);

                    YaFenTimes = 1;
                    isCanXuya = false;

                    MusicSoundComponent.Instance.PlaySound("sound_add_score");
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_no_money");
                    Game.EventSystem.Run("AutoPopupBrokeGiftBag",false);
                    //取消自动续压
                    isAutoXuya = false;
                    fuiMainView.MainBet.xuYa_Button.AutoXuYa_Control.selectedIndex = 0;
                }
            }
        }

        private void UpdateHistory()
        {

            // When there are more entries than slots, the oldest are removed from the front, e.g.
            // 12 entries and 10 slots drop the first 2; unused slots are hidden.
            int hisCount = historyList.Count;

            if (hisCount <= historyItems.Count)
            {
                for (int i = 0; i < hisCount; i++)
                {
                    historyItems[i].SetData(historyList[i]);
                }
                for (int i = hisCount; i < historyItems.Count; i++)
                {
                    historyItems[i].Hide();
                }
            }
            else
            {
                for (int i = 0; i < hisCount - historyItems.Count; i++)
                {
                    historyList.RemoveAt(0);
                }
                for (int i = 0; i < historyItems.Count; i++)
                {
                    historyItems[i].SetData(historyList[i]);
                }
            }
        }


        /// <summary>
        /// Re-reads the server clock each second, not counting down locally, so the shown time
        /// follows the server even if waits drift.
        /// </summary>
        private async ETTask BettingCutDown(CancellationToken cancellationToken)
        {
            bool isCanCutDown = true;
            // Cancellation clears the flag so the loop stops after the current wait.
            cancellationToken.Register(() => { isCanCutDown = false; });

            while (isCanCutDown)
            {
                await ETModel.TimerComponent.Instance.WaitAsync(1000, cancellationToken);
                RefreshTime();

                // During the last 5 seconds the clock sound and animation play each tick, and the
                // bell plays when the animation has finished.
                if (Time > 0 && Time <= 5)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_clock");
                    fuiMainView.MainBet.clockPos.Play();
                    if (fuiMainView.MainBet.clockPos.playing == false)//播完了
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_clock_bell");
                    }
                }
                if (Time <= 0)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_stopTime");
                    fuiMainView.MainBet.clockPos.Stop();
                    fuiMainView.MainBet.clock.rotation = 0;
                    break;
                }
            }

            // After time runs out: betting is locked and isSettleOrCutDown set so bet replies
            // apply at once, then after 1 s the transition plays and after 2 s more the run event
            // fires.
            ScoreWin = 0;
            TurnAllBet(EButtonState.disable);
            isCanBetting = false;
            isSettleOrCutDown = true;
            await ETModel.TimerComponent.Instance.WaitAsync(1000, cancellationToken);
            PlayTransition(true);

            await ETModel.TimerComponent.Instance.WaitAsync(2000, cancellationToken);
            Game.EventSystem.Run("Mmjl_Run");
        }

        /// <summary>
        /// true plays the changPos transition forward; false plays it in reverse, as StartSettle
        /// does.
        /// </summary>
        private void PlayTransition(bool isFower)
        {
            if (isFower)
            {
                fuiMainView.changPos.Play();
                return;
            }
            fuiMainView.changPos.PlayReverse();
        }

        private void TurnAllBet(EButtonState state)
        {
            for (int i = 0; i < betItemsList.Count; i++)
            {
                betItemsList[i].TurnState(state);
            }
        }


        /// <summary>
        /// Cycles through music tracks 1 to 3 across settlements.
        /// </summary>
        private int bgMusicIndex;
        /// <summary>
        /// Switches to the next music track (3 wraps to 1), reverses the transition, refreshes
        /// history, then after 1.5 s runs Settle with the server's lit indices and asks for the
        /// next round.
        /// </summary>
        public async ETVoid StartSettle()
        {
            //播放背景音乐
            bgMusicIndex = bgMusicIndex == 3 ? 1 : bgMusicIndex + 1;
            MusicSoundComponent.Instance.PlayMusic("bg_mmjl_" + bgMusicIndex);
            PlayTransition(false);
            UpdateHistory();
            await ETModel.TimerComponent.Instance.WaitAsync(1500);
            await Settle(settleInfo.ALights);
            MMJLHelper.RequesttNextGameInfo().Coroutine();
        }

        /// <summary>
        /// Works out the lit buttons from the result, flashes them, settles every seat, and counts
        /// the own total up by the win.
        /// </summary>
        private async ETTask Settle(IList<int> result)
        {
            var info = settleInfo.Roles.ToList().Find(
                v => v.RoleId == Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId);
            if (info != null)
            {
                ScoreWin = info.DiffGold;
            }

            List<int> resultItem;
            // For several indices, their button lists are joined and one 13 or 14 is removed by
            // the parity of result[1]; e.g. [3, 4] gives 3,13,15,19,4,14,16,19, and 4 is even, so
            // the first 13 is removed.
            if (result.Count == 1)
            {
                resultItem = resultTable[result[0]];
            }
            else
            {
                resultItem = new List<int>();
                for (int i = 0; i < result.Count; i++)
                {
                    for (int j = 0; j < resultTable[result[i]].Count; j++)
                    {
                        resultItem.Add(resultTable[result[i]][j]);
                    }
                }
                resultItem.Remove(result[1] % 2 == 0 ? 13 : 14);
            }

            // Four on/off flashes of 200 ms each (1.6 s), after which the buttons stay lit.
            for (int i = 0; i < 4; i++)
            {
                MusicSoundComponent.Instance.PlaySound("sound_jiesuan_auto");
                for (int j = 0; j < resultItem.Count; j++)
                {
                    betItemsList[resultItem[j]].TurnState(EButtonState.on);
                }
                await ETModel.TimerComponent.Instance.WaitAsync(200);
                for (int j = 0; j < resultItem.Count; j++)
                {
                    betItemsList[resultItem[j]].TurnState(EButtonState.normal);
                }
                await ETModel.TimerComponent.Instance.WaitAsync(200);
            }
            for (int j = 0; j < resultItem.Count; j++)
            {
                betItemsList[resultItem[j]].TurnState(EButtonState.on);
            }

            MusicSoundComponent.Instance.PlaySound("sound_jiesuan_auto");
            // Only when the player is in the settlement: other seats settle, the own total counts
            // up, and 4 s is waited.
            if (info != null)
            {
                Settle_Player(settleInfo.Roles);
                ScoreWin = info.DiffGold;
                await ETModel.TimerComponent.Instance.WaitAsync(1000);

                // The tween counts from the current total to total plus win over 3 s, writing the
                // label and seat directly; ScoreTotal itself changes only in onComplete, which
                // adds the win once.
                double pre = ScoreTotal;
                (settleTween = DOTween.To(() => pre,
                        value =>
                        {
                            GoldHelper.SetGold(fuiMainView.MainBet.totalSocre_text,(long)value);
                            UpdateSelfGold((long) value);
                            pre = value;
                        }, ScoreTotal + ScoreWin, 3)
                    .SetEase(Ease.Linear))
                    .onComplete = () => { ScoreTotal += ScoreWin; };
                if (ScoreWin != 0)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_whale_count_a");
                }

                await ETModel.TimerComponent.Instance.WaitAsync(4000);
            }

        }

        private void OnClickXuYaButton(EventContext context)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The touch id is kept for StartAutoXuYa to cancel if this press becomes a long press.
            touchId = context.inputEvent.touchId;
            {
                // A click first switches off auto repeat; only when auto is off does it repeat the
                // bets, and only during betting.
                if (isAutoXuya)
                {
                    isAutoXuya = false;
                    fuiMainView.MainBet.xuYa_Button.AutoXuYa_Control.selectedIndex = 0;
                }
                else if (isCanBetting)
                {
                    XuYa();
                }
            }
        }

        private void OnClickCancelButton()
        {
            // Each button's stake is added back to the total before CancelYaFen, then the buttons'
            // new scores are sent as the 22-entry request.
            if (isCanBetting)
            {
                for (int i = 0; i < betItemsList.Count; i++)
                {
                    ScoreTotal += betItemsList[i].Score;
                    betItemsList[i].CancelYaFen();
                }

                var yafenCs = new List<long>();

                for (int i = 0; i < 22; i++)
                {
                    yafenCs.Add(betItemsList[i].Score);
                }

                //取消自动续压
                isAutoXuya = false;
                fuiMainView.MainBet.xuYa_Button.AutoXuYa_Control.selectedIndex = 0;
                YaFenTimes = 0;
                isCanXuya = true;

                MMJLHelper.RequestYaFen(yafenCs, gameId);

                MusicSoundComponent.Instance.PlayButtonClickSound();
            }
            
        }

        /// <summary>
        /// Sends all 22 button scores as the player's full bet and counts the request so the reply
        /// can refresh the repeat amounts.
        /// </summary>
        public void RequestMMJLYaFen()
        {
            YaFenTimes++;
            var yafenCs = new List<long>();

            for (int i = 0; i < 22; i++)
            {
                yafenCs.Add(betItemsList[i].Score);
            }

            MMJLHelper.RequestYaFen(yafenCs, gameId);
        }

        /// <summary>
        /// The server's per-button values replace local scores; only when a bet was made this round
        /// do they also become the repeat amounts.
        /// </summary>
        private void SetYaFenInfo(M2C_Yafen info)
        {
            for (int i = 0; i < info.LightsNb1.Count; i++)
            {
                //收到下注返回初始化下注值
                betItemsList[i].Score = (info.LightsNb1[i]);

                //下注过则设置
                if (YaFenTimes>0)
                {
                    betItemsList[i].UpdateXuYaScore();
                }
            }
        }

        /// <summary>
        /// A result ends the betting phase: the stored reply is applied, or every button is zeroed
        /// when there was none.
        /// </summary>
        public void SetResult(M2C_JLJS info)
        {
            settleInfo = info;
            UpdateSettleInfo();
        }

        private void UpdateSettleInfo()
        {
            isSettleOrCutDown = true;
            if (yafenInfo != null)
            {
                SetYaFenInfo(yafenInfo);
            }
            else
            {
                ResetYafenInfo();
            }
        }

        private void ResetYafenInfo()
        {
            for (int i = 0; i < 22; i++)
            {
                betItemsList[i].Score = 0;
            }
        }

        /// <summary>
        /// Replies for other players are ignored; during betting the own reply is only stored and
        /// is applied later by UpdateSettleInfo.
        /// </summary>
        public void YafenCallBack(M2C_Yafen info)//压分返回
        {
            if (info.RoleId == Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId)
            {
                yafenInfo = info;
                if (isSettleOrCutDown)
                {
                    SetYaFenInfo(info);
                }
            }
        }

        private void OnClickChangStateButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Advances and wraps the rate index; e.g. with 3 rates, index 2 becomes 3, equals
            // Count, and resets to 0.
            btnRateIndex = ++btnRateIndex == dataYaFenRate.Count ? 0 : btnRateIndex;
            Rate = dataYaFenRate[btnRateIndex];
        }

        public void OnClickChatButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIChatComponent>().Show();
        }

        public void RefrshRedDotState(bool isHave)
        {
            fuiMainView.Btn_chat.red.selectedIndex = isHave ? 1 : 0;
        }

        public void RefreshRedPackerRedDotState(bool isHaveRedPacker)
        {
            fuiMainView.Btn_chat.RedPackerTips.selectedIndex = isHaveRedPacker ? 1 : 0;
        }


        //Player
        public void EnterGame_Player(RepeatedField<DeskJLRole> Player)
        {
            // All seats are cleared first, then each role fills the seat at its Pos, so Pos must
            // be below the seat count.
            for (int i = 0; i < playerItemList.Count; i++)
            {
                playerItemList[i].ResetItem(false);
            }

            for (int i = 0; i < Player.Count; i++)
            {
                DeskJLRole role = Player[i];
                playerItemList[role.Pos].SetUserData(role.ShowInfo);
                playerItemList[role.Pos].InitLingts(role.Yafen.ToList());
            }
        }

        public void SetResult_Player()
        {
            isCanBetting = false;
        }

        /// <summary>
        /// Sets gold for other players' seats; the own seat is skipped, as it follows ScoreTotal.
        /// It also re-enables betting.
        /// </summary>
        public void UpdateOtherPlayerGold(M2C_Player_Sys_Property info)
        {
            isCanBetting = true;
            for (int i = 0; i < info.Items.Count; i++)
            {
                for (int j = 0; j < playerItemList.Count; j++)
                {

                    if (playerItemList[j].isHavePlayer
                        && playerItemList[j].AccountId == info.Items[i].Id
                        && playerItemList[j].AccountId != Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId)
                    {
                        playerItemList[j].SetGold(info.Items[i].Gold);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only during betting; updates the matching seat's gold and bets, and skips the own seat.
        /// </summary>
        public void YafenCallBack_Player(M2C_Yafen info)
        {
            if (isCanBetting)
            {
                for (int i = 0; i < playerItemList.Count; i++)
                {
                    if (playerItemList[i].isHavePlayer
                        && playerItemList[i].AccountId == info.RoleId
                        && playerItemList[i].AccountId != Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId)
                    {
                        playerItemList[i].SetGold(info.Gold);
                        playerItemList[i].SetYafenInfo(info);
                    }
                }
            }
        }

        public void UpdateOtherPlayerExtraGold(M2C_SysItem info)
        {
            for (int i = 0; i < playerItemList.Count; i++)
            {
                if (playerItemList[i].isHavePlayer
                    && playerItemList[i].AccountId == info.PlayerId
                    && playerItemList[i].AccountId != Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId)
                {
                    playerItemList[i].AddScore(info.DiffValue);
                }
            }
        }

        /// <summary>
        /// Other players' seats show their settlement; the own seat runs its async settle with the
        /// gold difference.
        /// </summary>
        public void Settle_Player(IList<JsRole> jsRoles)
        {
            for (int i = 0; i < jsRoles.Count; i++)
            {
                for (int j = 0; j < playerItemList.Count; j++)
                {
                    if (playerItemList[j].isHavePlayer
                        && playerItemList[j].AccountId == jsRoles[i].RoleId)
                    {
                        if (playerItemList[j].AccountId != Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId)
                        {
                            playerItemList[j].Settle(jsRoles[i]);
                        }
                        else
                        {
                            playerItemList[j].SettleSelf(jsRoles[i].DiffGold).Coroutine();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates only the first occupied seat holding the player's id; does nothing when there is
        /// none.
        /// </summary>
        public void UpdateSelfGold(long gold)
        {
            for (int j = 0; j < playerItemList.Count; j++)
            {
                if (playerItemList[j].AccountId == Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId && playerItemList[j].isHavePlayer)
                {
                    playerItemList[j].SetGold(gold);
                    return;
                }
            }
        }

        public void UpdateSelfInfo()
        {
            for (int j = 0; j < playerItemList.Count; j++)
            {
                if (playerItemList[j].AccountId == Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId && playerItemList[j].isHavePlayer)
                {
                    playerItemList[j].UpdateSelfInfo();
                    return;
                }
            }
        }

        public void Join(int pos,M_Role_Show_Info info)
        {
            playerItemList[pos].SetUserData(info);
        }

        public void Leave(int pos,bool isKeepPos)
        {
            playerItemList[pos].ResetItem(isKeepPos);
        }
        /// <summary>
        /// Plays the voice animation on the own seat unless it is muted.
        /// </summary>
        public void SpeakingFromSelf(int totalVolum)
        {
            for (int i = 0; i < playerItemList.Count; i++)
            {

                if (playerItemList[i].AccountId == Game.Scene.GetComponent<UserInfoComponent>().UserInfo.NPlayerId 
                    && playerItemList[i].isHavePlayer 
                    &&playerItemList[i].EVoiceState != EPlayerVoiceState.Mute)
                {
                    playerItemList[i].PlayVoiceTransition(totalVolum);
                    return;
                }
            }
        }

        public void SpeakingFromOther(AgoraInfo info)
        {
            // Reads speakerNumber entries from speakers and animates every occupied, unmuted seat
            // with a matching id.
            for (int i = 0; i < info.speakerNumber; i++)
            {
                for (int j = 0; j < playerItemList.Count; j++)
                {
                    if (playerItemList[j].AccountId == info.speakers[i].uid
                       && playerItemList[j].isHavePlayer 
                       && playerItemList[j].EVoiceState != EPlayerVoiceState.Mute)
                    {
                        playerItemList[j].PlayVoiceTransition((int)(info.speakers[i].volume));
                    }
                }
            }
        }

        public override void Dispose()
        {
            // A second Dispose returns at once, so the lists, which are set to null below, are not
            // touched again.
            if (IsDisposed)
            {
                return;
            }
            // Teardown order: pools and items first, then the view, then the countdown is
            // cancelled so pending waits stop and the settlement count-up is killed.
            base.Dispose();
            ItemPoolComponent<FUIPlayerItemComponent>.DisposePool();
            for (int i = 0; i < betItemsList.Count; i++)
            {
                betItemsList[i].Dispose();
            }
            betItemsList.Clear();
            betItemsList = null;

            for (int i = 0; i < playerItemList.Count; i++)
            {
                playerItemList[i].Dispose();
            }
            playerItemList.Clear();
            playerItemList = null;

            for (int i = 0; i < historyItems.Count; i++)
            {
                historyItems[i].Dispose();
            }
            historyItems.Clear();
            historyItems = null;

            RemoveView();

            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            settleTween?.Kill();
        }

    }
}
