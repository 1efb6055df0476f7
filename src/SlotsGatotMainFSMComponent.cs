/*
 * Drives one round of a cascading slot game as a finite state machine. A round runs from idle
 * through bet settlement and reel spin, then evaluation once the reels stop, removal of winning
 * symbols with drop-and-refill, multiplier collection and payout, and rounds of free games. Each
 * state is a nested class held in a field and reused. Its Enter reads and writes shared fields on
 * this component, such as Slots_Result, the free-game counters, the music state and the completion
 * sources, and moves on by calling SetState. Several states hand off to async ETVoid coroutines
 * that await fixed delays or ETTaskCompletionSource tasks, so their next transition happens later
 * from inside that coroutine. During free games, a loop in FreeGameState awaits FreeGameTcs once
 * per spin, and FreeGameScrollFinishState or a re-entry of FreeGameState releases it.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using ETModel;
using System.Linq;
using DG.Tweening;

namespace ETHotfix
{
    public class SlotsGatotMainFSMComponent : Component
    {

        /// <summary>
        /// Every transition goes through this one FSM instance, which is handed this component so
        /// each state reaches the shared fields through its param argument.
        /// </summary>
        private FSM<SlotsGatotMainFSMComponent> fsm = new FSM<SlotsGatotMainFSMComponent>();
        /// <summary>
        /// State objects are created once per component and reused, so states that cache param or
        /// Main in fields keep those references across later entries.
        /// </summary>
        public SlotsGatotMainFSMComponent.IdleState Idle_State = new IdleState();
        public SlotsGatotMainFSMComponent.StartState Start_State = new StartState();
        public SlotsGatotMainFSMComponent.AutoStartState AutoStart_State = new AutoStartState();
        public SlotsGatotMainFSMComponent.ScrollFinishState ScrollFinsh_State = new ScrollFinishState();
        public SlotsGatotMainFSMComponent.SettleNormalState SettleNormal_State = new SettleNormalState();
        public SlotsGatotMainFSMComponent.SettleMultipleState SettleMultiple_State = new SettleMultipleState();
        public SlotsGatotMainFSMComponent.FreeGameTipState FreeGameTip_State = new FreeGameTipState();
        public SlotsGatotMainFSMComponent.FreeGameState FreeGame_State = new FreeGameState();
        public SlotsGatotMainFSMComponent.FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public SlotsGatotMainFSMComponent.FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public SlotsGatotMainFSMComponent.FinishState Finish_State = new FinishState();
        public SlotsGatotMainFSMComponent.GamePlayBackFinishedState GamePlayBackFinished_State = new GamePlayBackFinishedState();
        public FUIGatotMainComponent Main;
        /// <summary>
        /// Set to true on the first entry into FreeGameState. Reset to false only by
        /// FreeGameFinishState and GamePlayBackFinishedState. It decides whether FreeGameState
        /// starts the spin loop or resumes it, and it picks the free or normal sound variants.
        /// </summary>
        public bool IsInFreeGame = false;
        /// <summary>
        /// Number of free spins started so far. The loop in FreeGameState increments it before
        /// awaiting each spin, and remaining spins are shown as TotalFreeGameCount minus this
        /// value.
        /// </summary>
        public int FreeGameUseNum;
        /// <summary>
        /// Free spins granted: 15 on the first trigger, plus 5 for each retrigger in
        /// FreeGameTipState. The free-game loop re-reads it every iteration.
        /// </summary>
        public int TotalFreeGameCount;
        /// <summary>
        /// Multiplier accumulated over the current free game. SettleMultipleState flies it in
        /// before the new multipliers and stores the new sum afterward.
        /// </summary>
        public int FreeGameTotalRate;
        /// <summary>
        /// Written by ScrollFinishState from Main.CurrentAllResult and read by both settle states,
        /// so it must be evaluated before either of them runs.
        /// </summary>
        public Slots_Result Slots_Result;
        /// <summary>
        /// Replaced with a new source for each free spin. The FreeGameState loop awaits it, and it
        /// is completed by FreeGameScrollFinishState or by re-entering FreeGameState.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;
        /// <summary>
        /// Awaited by SettleMultipleState during a big win. No state here completes it, so
        /// settlement stays paused until it is completed from outside these states.
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;
        /// <summary>
        /// Created right before SettleMultipleState.AddGold and completed in that tween's
        /// onComplete, so the settle flow waits for the score count-up to end.
        /// </summary>
        public ETTaskCompletionSource AddScoreTcs;
        /// <summary>
        /// Guards the delayed music stop started by FinishState. ReadyStart, ScrollFinishState and
        /// the big-win or scatter paths cancel it, so the scheduled stop cannot cut the track they
        /// chose.
        /// </summary>
        public CancellationTokenSource cancellationToken_Sound;
        /// <summary>
        /// Holds the most recent big-win count-up tween so that StopAddGold can finish it early.
        /// </summary>
        public DG.Tweening.Tweener tween_score;
        /// <summary>
        /// Reset to 0 at the start of every round and every free spin. It is raised by one per
        /// SettleNormalState pass and capped at 5.
        /// </summary>
        public int HaveRemoveTimes;
        /// <summary>
        /// Tracks which background loop is playing: None, a win loop or a no-win loop.
        /// ScrollFinishState switches tracks only when this value changes, and DelayStopSound and
        /// the big-win paths put it back to None.
        /// </summary>
        public E_Gatot_Sound E_Sound_State = E_Gatot_Sound.None;
        /// <summary>
        /// False while IdleState is active and true from the moment the machine leaves it.
        /// </summary>
        public bool isRunState;
        /// <summary>
        /// Keeps the owning UI component and immediately enters IdleState, so states can use
        /// param.Main from their first Enter.
        /// </summary>
        public void Awake(FUIGatotMainComponent main)
        {
            this.Main = main;
            SetState(Idle_State);
        }

        public void SetState(IState<SlotsGatotMainFSMComponent> state)
        {
            fsm.SetState(state, this);
        }

        /// <summary>
        /// Per-round reset shared by StartState and AutoStartState. It clears the win totals,
        /// EndIndex and HaveRemoveTimes, resets the record, top info and reels, and starts the reel
        /// Remove coroutine without awaiting it. It then cancels any pending music stop.
        /// Main.Settle_Type is copied into E_CurrentSettle_Type before Slots_Gatot_Helper.Settle
        /// runs, and FinishState later reads that copy to choose its rating threshold.
        /// </summary>
        private void ReadyStart(FUIGatotMainComponent main)
        {
            main.scoreWin = 0;
            main.CurrentWinGold = 0;
            HaveRemoveTimes = 0;
            main.EndIndex = 5;
            main.SetCanStop(false);
            main.RecordComponent.MoveDown();
            main.TopInfoComponent.PlayNormal();
            main.SlotsScrollComponent.InitToken();
            main.SlotsScrollComponent.Remove().Coroutine();
            main.DisableAllButton();
            cancellationToken_Sound?.Cancel();
            main.E_CurrentSettle_Type = main.Settle_Type;
            Slots_Gatot_Helper.Settle(main.YaFen, (int)main.Settle_Type);
            main.SetTipText(E_Slots_TipState.Scroll);
            main.YaFenCallBack(main.Cost_Rate);
        }

        /// <summary>
        /// Resting state between rounds. Entering it ends auto play and enables the in-game tool
        /// menu, and leaving it disables that menu and marks the machine as running.
        /// </summary>
        public class IdleState : IState<SlotsGatotMainFSMComponent>
        {
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                param.Main.ReadyBegin();
                param.HaveRemoveTimes = 0;
                param.Main.isAutoStart = false;
                param.isRunState = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            public override void Exit(SlotsGatotMainFSMComponent param)
            {
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }

        }

        /// <summary>
        /// Ends a replay. It clears all free-game counters and resets the UI to the normal begin
        /// control, but it makes no further transition, so the machine stays here until another
        /// caller sets a state.
        /// </summary>
        public class GamePlayBackFinishedState : IState<SlotsGatotMainFSMComponent>
        {
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();
                
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.FreeGameTotalRate = 0;
                param.Main.Main.State.selectedIndex = 0;
                param.Main.SetBeginControl(E_Slots_BeginState.Begin);
                param.HaveRemoveTimes = 0;
            }
        }
        /// <summary>
        /// Manual spin: all work is in ReadyStart, and the next transition comes from outside this
        /// state.
        /// </summary>
        public class StartState : IState<SlotsGatotMainFSMComponent>
        {
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                param.ReadyStart(param.Main);

            }

        }

        /// <summary>
        /// Auto-play step. It proceeds only when Ai_Component.Play() returns true and the bet state
        /// is Normal. The lock and not-enough-gold cases stop the AI, raise the broke-gift popup
        /// event and return to IdleState.
        /// </summary>
        public class AutoStartState : IState<SlotsGatotMainFSMComponent>
        {
            FUIGatotMainComponent main;
            SlotsGatotMainFSMComponent param;
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                this.main = param.Main;
                this.param = param;
                if (main.Ai_Component.Play())
                {

                    switch (main.E_Bet_State)
                    {
                        case E_Bet_State.Normal:
                            Run();
                            break;
                        case E_Bet_State.LockWithVip:
                            {
                                param.Main.Ai_Component.StopAi();
                                Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                                param.SetState(param.Idle_State);
                                break;
                            }
                        case E_Bet_State.LockWithVipAndBind:
                            {
                                param.Main.Ai_Component.StopAi();
                                Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                                Game.EventSystem.Run("ShowView_BindAward");
                                param.SetState(param.Idle_State);
                                break;
                            }
                        case E_Bet_State.GoldNoEnough:

                            param.Main.Ai_Component.StopAi();
                            // The popup flag is true only when the player's total gold is below
                            // VIPHelper.ReliefLimit.
                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
                            param.SetState(param.Idle_State);
                               
                            //主角提示金币不足
                            break;
                    }
                }
                else
                {
                    param.Main.Ai_Component.StopAi();
                    param.SetState(param.Idle_State);
                }
            }

            /// <summary>
            /// Marks auto mode before ReadyStart so later states, such as FinishState, loop back to
            /// AutoStartState instead of IdleState.
            /// </summary>
            public void Run()
            {
                main.isAutoStart = true;

                param.ReadyStart(main);

                main.AutoGameBeginCallBack();
            }

        }

        /// <summary>
        /// Runs once the reels stop. It evaluates the grid into Slots_Result, updates tips and
        /// background music, and chooses a settle state.
        /// </summary>
        public class ScrollFinishState : IState<SlotsGatotMainFSMComponent>
        {
            FUIGatotMainComponent Main;
            SlotsGatotMainFSMComponent param;
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                this.Main = param.Main;
                this.param = param;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                // Computed first because every branch below and both settle states read
                // param.Slots_Result.
                param.Slots_Result = SlotsHelperComponent.Instance.Calculate(Main.CurrentAllResult);
                await SlotsHelper.WaitUntilCancel(100);
                Main.OpenStop();
                // The no-win tip appears only when the server gold is zero or less, the round is
                // not a free game, there are 3 or fewer scatters and auto play is off.
                if (Main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame && param.Slots_Result.Scatter.Count <= 3 && !Main.isAutoStart)
                {
                    Main.SetTipText(E_Slots_TipState.AutoNoWin);
                }
                

                // ScoreWin is still 0 only before the first payout of a normal round, so the music
                // decision is made once per round and not on later cascades.
                if (Main.ScoreWin == 0 && param.IsInFreeGame == false)
                {
                    if (param.Slots_Result.CardType_List.Count > 0)
                    {
                        if (param.E_Sound_State == E_Gatot_Sound.None)
                        {
                            param.E_Sound_State = E_Gatot_Sound.Win;
                            MusicSoundComponent.Instance.PlayGameMusic("sound_gatot_mainGame_loop_3");
                        }
                        else if (param.E_Sound_State == E_Gatot_Sound.NoWin)
                        {
                            param.E_Sound_State = E_Gatot_Sound.Win;
                            MusicSoundComponent.Instance.PlayGameMusic("sound_gatot_mainGame_loop_3");
                            param.cancellationToken_Sound?.Cancel();
                        }
                        else
                        {
                            param.cancellationToken_Sound?.Cancel();
                        }
                    }
                    else
                    {
                        if (param.E_Sound_State == E_Gatot_Sound.None)
                        {
                            param.E_Sound_State = E_Gatot_Sound.NoWin;
                            // Unity's integer Random.Range excludes the maximum, so a no-win round
                            // plays loop_1 or loop_2, while a win always plays loop_3.
                            MusicSoundComponent.Instance.PlayGameMusic("sound_gatot_mainGame_loop_" + UnityEngine.Random.Range(1,3));

                        }
                        else if (param.E_Sound_State == E_Gatot_Sound.Win)
                        {
                            param.E_Sound_State = E_Gatot_Sound.NoWin;
                            MusicSoundComponent.Instance.PlayGameMusic("sound_gatot_mainGame_loop_" + UnityEngine.Random.Range(1, 3));
                            param.cancellationToken_Sound?.Cancel();
                        }
                        else
                        {
                            // The mood is unchanged, so the current track keeps playing and only
                            // the pending delayed stop is cancelled.
                            param.cancellationToken_Sound?.Cancel();
                        }
                    }
                        
                }

                // Any winning card type first goes through symbol removal. Otherwise the round
                // goes straight to multiplier and scatter settlement.
                if (param.Slots_Result.CardType_List.Count > 0)
                {
                    Main.SetTipText(E_Slots_TipState.Win);
                    param.SetState(param.SettleNormal_State);
                }
                else
                {
                    param.SetState(param.SettleMultiple_State);
                }
            }
        }

        /// <summary>
        /// Closes a normal round or a whole free game. During replay it only notifies the replay
        /// UI. Otherwise it credits Main.ScoreWin to the player's gold and runs the follow-ups.
        /// </summary>
        public class FinishState : IState<SlotsGatotMainFSMComponent>
        {
               SlotsGatotMainFSMComponent param;
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                if(Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
                {
                    Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();
                    return;
                }

                this.param = param;
                param.Main.AddGold(param.Main.ScoreWin);
                Run();
                
            }

            private void Run()
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticeId);

                // Multiple is divided by 100 with integer division. The rating event needs 200 or
                // more after a free game and 100 or more otherwise; for example, Multiple 25000
                // gives 250 and qualifies in both cases.
                if (param.Main.SlotsInfo.Multiple / 100 >= (param.Main.E_CurrentSettle_Type == E_Settle_Type.FreeGame ? 200 : 100))
                    Game.EventSystem.Run("Show_GoodEvaluate");

                if (param.Main.isReconnectFreeGame)
                {
                    param.Main.isReconnectFreeGame = false;
                    param.Main.ResetYaFen();
                }

                // Auto play continues only if both the auto flag and the AI are still running.
                // Otherwise it returns to idle and schedules the music to stop after 10 seconds.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.SetState(param.AutoStart_State);
                }
                else
                {
                    param.cancellationToken_Sound = new CancellationTokenSource();
                    param.DelayStopSound(param.cancellationToken_Sound.Token).Coroutine();
                    param.SetState(param.Idle_State);
                }
               
            }
        }

        /// <summary>
        /// Pays one cascade. It highlights the winning symbols, adds their win, removes them, then
        /// drops and refills the grid.
        /// </summary>
        public class SettleNormalState : IState<SlotsGatotMainFSMComponent>
        {
            SlotsGatotMainFSMComponent param;
            FUIGatotMainComponent Main;
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                this.param = param;
                this.Main = param.Main;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                

                // EndIndex is derived from the winning positions before the grid is refreshed,
                // because RefreshResult replaces the data those positions refer to.
                Main.EndIndex = SlotsHelperComponent.Instance.GetEndIndex(param.Slots_Result.resultIndex_Dic);

                Main.SlotsScrollComponent.PlayWin(param.Slots_Result.resultIndex_Dic);

                
                Main.WinComponent.PlayWinKaung(param.Slots_Result.resultIndex_Dic);

                
                Main.WinComponent.PlayWinGold(param.Slots_Result.result_Dic,param. Slots_Result.result_WinRate_Dic, Main.YaFen);
                

                Main.RecordComponent.Play(SlotsHelperComponent.Instance.GetRecordInfo(param.Slots_Result.result_CountDic, Main.YaFen));

                PlayItemWinSound();
                PlayWin();

                // Multiplier counts are taken before and after RefreshResult. The character
                // switches to its multiplier idle only when the refreshed grid holds more
                // multipliers.
                int beforeCount = SlotsHelperComponent.Instance.GetCurrentMultipleCount(param.Main.CurrentAllResult);
                RefreshResult();
                int afterCount = SlotsHelperComponent.Instance.GetCurrentMultipleCount(param.Main.CurrentAllResult);

                

                await SlotsHelper.WaitUntilCancel(1800);

                MusicSoundComponent.Instance.PlayCanStopSound("sound_gatot_item_boom",1);

                if (param.HaveRemoveTimes < 5)
                    param.HaveRemoveTimes++;
                

                

                await SlotsHelper.WaitUntilCancel(400);
                if (afterCount > beforeCount)
                    Main.CharacterComponent.SetState(E_Gatot_State.Idle_Multiple);


                MusicSoundComponent.Instance.PlayCanStopSound("sound_gatot_win_drop", 1);
                // Drop runs before Fill. This coroutine makes no transition itself, so the next
                // state comes from whatever follows the refill.
                Main.SlotsScrollComponent.Drop();
                Main.SlotsScrollComponent.Fill();
            }

            /// <summary>
            /// Keys 9, 8 and 7 each play their own sound, and the generic win sound plays only if
            /// any other key remains. For example, keys {3, 7, 9} give a count of 3, minus 2, which
            /// leaves 1, so the 9 and 7 sounds and the generic sound all play.
            /// </summary>
            private void PlayItemWinSound()
            {

                int WinTypeCount = param.Slots_Result.result_WinRate_Dic.Keys.Count;
                if (param.Slots_Result.result_WinRate_Dic.ContainsKey(9))
                {
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_item_win_9", UnityEngine.Time.timeScale);
                    WinTypeCount--;
                }
                if (param.Slots_Result.result_WinRate_Dic.ContainsKey(8))
                {
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_item_win_8", UnityEngine.Time.timeScale);
                    WinTypeCount--;
                }
                if (param.Slots_Result.result_WinRate_Dic.ContainsKey(7))
                {
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_item_win_7", UnityEngine.Time.timeScale);
                    WinTypeCount--;
                }

                if (WinTypeCount > 0)
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_item_win", UnityEngine.Time.timeScale);
            }


            /// <summary>
            /// Each rate is a percentage of the bet. With YaFen 100 and rates 150 and 50, winGold
            /// is 150 + 50 = 200. The running total is capped at 5000 times the bet: with YaFen 100
            /// the cap is 500000, so a ScoreWin of 499900 plus a win of 300 is cut to 100.
            /// </summary>
            private void PlayWin()
            {
                long winGold = 0;
                foreach (var item in param.Slots_Result.result_WinRate_Dic)
                {
                    winGold += item.Value * Main.YaFen / 100;
                }
                if (winGold + Main.ScoreWin >= Main.YaFen * 5000)
                {
                    winGold = Main.YaFen * 5000 - Main.ScoreWin;
                }

                // CurrentWinGold collects this round's cascade payouts, and SettleMultipleState
                // subtracts it from the server total to avoid paying them twice.
                Main.CurrentWinGold += winGold;

                Main.TopInfoComponent.PlayWin(winGold);

                AddGold(winGold);
            }

            /// <summary>
            /// Counts ScoreWin up linearly over 0.6 s. onComplete sets the exact final value,
            /// because the tween setter truncates each intermediate double to a long.
            /// </summary>
            private void AddGold(long winGold)
            {
                if (param.IsInFreeGame)
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_free_addGold", UnityEngine.Time.timeScale);
                else
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_normal_addGold", UnityEngine.Time.timeScale);

                double score = Main.ScoreWin;
                double final = Main.ScoreWin + winGold;
                DG.Tweening.DOTween.To(() => score, value => Main.ScoreWin = (long)value, final, 0.6f).SetEase(DG.Tweening.Ease.Linear).
                    onComplete = () =>
                    {
                        Main.ScoreWin = (long)final;

                        if (param.IsInFreeGame)
                            MusicSoundComponent.Instance.PlaySound("sound_gatot_free_addGoldStop", UnityEngine.Time.timeScale);
                        else
                            MusicSoundComponent.Instance.PlaySound("sound_gatot_normal_addGoldStop", UnityEngine.Time.timeScale);
                    };
            }


            /// <summary>
            /// The order is required: AllResult is updated first, CurrentResult is derived from it,
            /// and CurrentAllResult is derived from CurrentResult.
            /// </summary>
            private void RefreshResult()
            {
                Main.AllResult = SlotsHelperComponent.Instance.GetAllResult(Main.AllResult, param.Slots_Result.resultIndex_Dic);

                Main.CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(Main.AllResult);

                Main.CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(Main.CurrentResult);
            }
        }

        /// <summary>
        /// Settles multipliers, scatters and big wins after the cascades. It ends by choosing
        /// between FreeGameTipState, FreeGameScrollFinishState and FinishState, unless the capped
        /// free-game path returns early.
        /// </summary>
        public class SettleMultipleState : IState<SlotsGatotMainFSMComponent>
        {
            SlotsGatotMainFSMComponent param;
            FUIGatotMainComponent Main;
            /// <summary>
            /// Field so that the overlapping FlyRate coroutines can add to it. It is reset to 0
            /// each time the multiplier branch starts.
            /// </summary>
            int totalRate;
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                this.param = param;
                this.Main = param.Main;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                // Integer multiple of the bet: SlotsInfo.Multiple divided by 100.
                int Multiple = param.Main.SlotsInfo.Multiple / 100;
                // The multiplier path runs only if multiplier symbols landed and the server gold
                // exceeds the scatter share, ScatterRate times YaFen.
                if (param.Slots_Result.Multiple.Count > 0 && Main.SlotsInfo.Gold - param.Slots_Result.ScatterRate * Main.YaFen > 0)
                {
                    Main.TopInfoComponent.InitRate();
                    totalRate = 0;
                    // The free game's carried total is flown in and counted first, so totalRate
                    // starts from it.
                    if (param.IsInFreeGame && param.FreeGameTotalRate > 0)
                    {
                        Main.TopInfoComponent.FlyTotalRate(Main.Free_InfoComponent.FlyRate(), param.FreeGameTotalRate);
                        MusicSoundComponent.Instance.PlaySound("sound_gatot_fly_totalRate", UnityEngine.Time.timeScale);
                        await SlotsHelper.WaitUntilCancel(600);
                        Main.TopInfoComponent.AddRate(param.FreeGameTotalRate);
                        totalRate += param.FreeGameTotalRate;
                        await SlotsHelper.WaitUntilCancel(300);
                    }

                    // Each FlyRate runs for about 1200 ms and is started 800 ms after the previous
                    // one, so they overlap. The extra 800 ms wait after the loop leaves the last
                    // one 1600 ms, enough for it to add its rate before totalRate is read.
                    for (int i = 0; i < param.Slots_Result.Multiple.Count; i++)
                    {
                        FlyRate(param.Slots_Result.Multiple[i]).Coroutine();
                        await SlotsHelper.WaitUntilCancel(800);
                    }

                    await SlotsHelper.WaitUntilCancel(800);
                    // Compares the projected total, ScoreWin minus this round's cascade wins plus
                    // the server gold, with the 5000-times-bet cap. PlayRateOver receives the
                    // amount left below the cap, or 0 when the cap is not reached.
                    if (param.Main.ScoreWin - param.Main.CurrentWinGold + param.Main.SlotsInfo.Gold >= Main.YaFen * 5000)
                    {
                        Main.TopInfoComponent.PlayRateOver(Main.YaFen * 5000 - param.Main.ScoreWin + param.Main.CurrentWinGold);
                    }
                    else
                    {
                        Main.TopInfoComponent.PlayRateOver(0);
                    }

                    await SlotsHelper.WaitUntilCancel(200);
                    if (param.IsInFreeGame)
                    {
                        // This nets to FreeGameTotalRate = totalRate, which already includes the
                        // previous carry. For example, a carry of 10 plus multipliers 5 and 3
                        // makes totalRate 18, and 18 is stored.
                        param.FreeGameTotalRate += totalRate - param.FreeGameTotalRate;
                        Main.Free_InfoComponent.RefreshRate(param.FreeGameTotalRate);
                    }



                    await SlotsHelper.WaitUntilCancel(300);
                    if (param.Main.ScoreWin - param.Main.CurrentWinGold + param.Main.SlotsInfo.Gold >= Main.YaFen * 5000)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Sound_State = E_Gatot_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
      

                        Main.CharacterComponent.SetState(E_Gatot_State.Idle_BigWin);
                        Game.Scene.GetComponent<FUIGatot_BigWinComponent>()?.PlayMusic(Multiple);

                        await SlotsHelper.WaitUntilCancel(1667);

                        Game.Scene.GetComponent<FUIGatot_BigWinComponent>()?.SetData(Main.YaFen * 5000 - param.Main.ScoreWin);

                        param.BigWinTcs = new ETTaskCompletionSource();
                        // The big-win tier is min(Multiple / 15, 4). For example, Multiple 40
                        // gives tier 2 and Multiple 75 gives 5, which is clamped to 4. The counted
                        // amount is whatever is left up to the cap.
                        param.AddGoldForBigWin(param.Main.YaFen * 5000 - param.Main.ScoreWin, (E_BigWinType)(Multiple / 15 > 4 ? 4 : Multiple / 15));
                        await param.BigWinTcs.Task;

                        // Reaching the cap during a free game ends it at once: the free-game
                        // summary opens with the cap amount and this coroutine returns without a
                        // state transition.
                        if (param.IsInFreeGame)
                        {
                            param.Main.SetBuyFreeState(false);
                            Game.Scene.GetComponent<FUIGatot_FreeGameWinComponent>().ShowView(Main.YaFen * 5000, param.FreeGameUseNum);
                            return;
                        }
                    }
                    else
                    {
                        // The same scatter rule as the final transition: 4 or more scatters, or 3
                        // or more during a free game.
                        if (param.Slots_Result.Scatter.Count > 3 || (param.IsInFreeGame && param.Slots_Result.Scatter.Count > 2))
                        {
                            param.cancellationToken_Sound?.Cancel();
                            param.E_Sound_State = E_Gatot_Sound.None;
                            MusicSoundComponent.Instance.StopGameMusic();
            
                            MusicSoundComponent.Instance.PlayCanStopSound("sound_gatot_scatter_win", 1);
                            Main.SlotsScrollComponent.PlayScatterWin(param.Slots_Result.Scatter);
                            await SlotsHelper.WaitUntilCancel(3000);
                        }
                        if (Multiple >= 15)
                        {
                            param.cancellationToken_Sound?.Cancel();
                            param.E_Sound_State = E_Gatot_Sound.None;
                            MusicSoundComponent.Instance.StopGameMusic();
                         
                            Main.CharacterComponent.SetState(E_Gatot_State.Idle_BigWin);
                            Game.Scene.GetComponent<FUIGatot_BigWinComponent>()?.PlayMusic(Multiple);

                            await SlotsHelper.WaitUntilCancel(1667);

                            Game.Scene.GetComponent<FUIGatot_BigWinComponent>()?.SetData(Main.SlotsInfo.Gold);

                            param.BigWinTcs = new ETTaskCompletionSource();
                            // Adds the server total minus the cascade wins already counted, so
                            // ScoreWin ends at the server gold for this round.
                            param.AddGoldForBigWin(Main.SlotsInfo.Gold - Main.CurrentWinGold, (E_BigWinType)(Multiple / 15 > 4 ? 4 : Multiple / 15));
                            await param.BigWinTcs.Task;
                            if(param.IsInFreeGame)
                                MusicSoundComponent.Instance.PlayMusic("bg_gatot_freeGame");
                            else
                                MusicSoundComponent.Instance.PlayMusic("bg_gatot_mainGame");
                        }
                        else
                        {
                            // The source must exist before AddGold runs, because the tween's
                            // onComplete completes it.
                            param.AddScoreTcs = new ETTaskCompletionSource();
                            AddGold(Main.SlotsInfo.Gold - Main.CurrentWinGold);
                            await param.AddScoreTcs.Task;
                        }
                    }
                }
                else
                {
                    // No multiplier path. 4 or more scatters pay ScatterRate times the bet through
                    // AddScoreForScatter.
                    if (param.Slots_Result.Scatter.Count > 3)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Sound_State = E_Gatot_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                      
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_gatot_scatter_win", 1);
                        Main.SlotsScrollComponent.PlayScatterWin(param.Slots_Result.Scatter);
                        Main.SetTipText(E_Slots_TipState.Win);
                        AddScoreForScatter(param.Slots_Result.ScatterRate);
                        await SlotsHelper.WaitUntilCancel(3000);
                    }

                    // This big win only shows the banner and waits for BigWinTcs. It starts no
                    // count-up tween.
                    if(Multiple >= 15)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Sound_State = E_Gatot_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                       
                        Main.CharacterComponent.SetState(E_Gatot_State.Idle_BigWin);
                        Game.Scene.GetComponent<FUIGatot_BigWinComponent>()?.PlayMusic(Multiple);

                        await SlotsHelper.WaitUntilCancel(1667);

                        Game.Scene.GetComponent<FUIGatot_BigWinComponent>()?.SetData(Main.SlotsInfo.Gold);

                        param.BigWinTcs = new ETTaskCompletionSource();
                        await param.BigWinTcs.Task;
                        if (param.IsInFreeGame)
                            MusicSoundComponent.Instance.PlayMusic("bg_gatot_freeGame");
                        else
                            MusicSoundComponent.Instance.PlayMusic("bg_gatot_mainGame");
                    }

                    // Exactly 3 scatters during a free game get the scatter animation but no
                    // scatter payout here. The retrigger itself happens in the transition below.
                    if(param.IsInFreeGame && param.Slots_Result.Scatter.Count == 3)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Sound_State = E_Gatot_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_gatot_scatter_win", 1);
                        Main.SlotsScrollComponent.PlayScatterWin(param.Slots_Result.Scatter);

                        await SlotsHelper.WaitUntilCancel(3000);
                    }
                }

                // A free-game trigger or retrigger goes to FreeGameTipState. An ordinary free spin
                // releases the loop through FreeGameScrollFinishState. A normal round finishes.
                if (param.Slots_Result.Scatter.Count > 3 || (param.IsInFreeGame && param.Slots_Result.Scatter.Count > 2))
                {
                    param.SetState(param.FreeGameTip_State);
                }
                else if (param.IsInFreeGame)
                {
                    param.SetState(param.FreeGameScrollFinish_State);
                }
                else
                {
                    param.SetState(param.Finish_State);
                }
            }

            /// <summary>
            /// Scatter payout is rate times YaFen; for example, rate 3 with a bet of 100 adds 300
            /// to ScoreWin over 0.6 s.
            /// </summary>
            private void AddScoreForScatter(long rate)
            {
                if (param.IsInFreeGame)
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_free_addGold", UnityEngine.Time.timeScale);
                else
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_normal_addGold", UnityEngine.Time.timeScale);

                double score = param.Main.ScoreWin;
                double final = score + Main.YaFen * rate;

                DG.Tweening.DOTween.To(() => score, value => param.Main.ScoreWin = (long)value, final, 0.6f).SetEase(DG.Tweening.Ease.Linear).
                    onComplete = () =>
                    {
                        param.Main.ScoreWin = (long)final;

                        if (param.IsInFreeGame)
                            MusicSoundComponent.Instance.PlaySound("sound_gatot_free_addGoldStop", UnityEngine.Time.timeScale);
                        else
                            MusicSoundComponent.Instance.PlaySound("sound_gatot_normal_addGoldStop", UnityEngine.Time.timeScale);
                    };
            }

            /// <summary>
            /// Animates a multiplier from its reel cell to the top bar. It adds the rate to the top
            /// bar and to totalRate only after 700 ms plus 500 ms of delays.
            /// </summary>
            private async ETVoid FlyRate(Slots_CardMultiple multipleInfo)
            {
                Main.SlotsScrollComponent.PlayFlyRate(multipleInfo.Index);
                MusicSoundComponent.Instance.PlaySound("sound_gatot_fly_rate", UnityEngine.Time.timeScale);
                await SlotsHelper.WaitUntilCancel(700);
                Main.TopInfoComponent.FlyRate(Main.SlotsScrollComponent.FlyRate(multipleInfo.Index), multipleInfo.Rate);
                await SlotsHelper.WaitUntilCancel(500);
                totalRate += multipleInfo.Rate;
                Main.TopInfoComponent.AddRate(multipleInfo.Rate);
            }

            /// <summary>
            /// Like SettleNormalState.AddGold, but its onComplete also completes param.AddScoreTcs,
            /// which the caller is awaiting.
            /// </summary>
            public void AddGold(double addGold)
            {
                if (param.IsInFreeGame)
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_free_addGold", UnityEngine.Time.timeScale);
                else
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_normal_addGold", UnityEngine.Time.timeScale);

                double score = Main.ScoreWin;
                double final = Main.ScoreWin + addGold;
                DG.Tweening.DOTween.To(() => score, value => Main.ScoreWin = (long)value, final, 0.6f).SetEase(DG.Tweening.Ease.Linear).
                    onComplete = () =>
                    {
                        Main.ScoreWin = (long)final;
                        param.AddScoreTcs.TrySetResult();

                        if (param.IsInFreeGame)
                            MusicSoundComponent.Instance.PlaySound("sound_gatot_free_addGoldStop", UnityEngine.Time.timeScale);
                        else
                            MusicSoundComponent.Instance.PlaySound("sound_gatot_normal_addGoldStop", UnityEngine.Time.timeScale);
                    };
            }
        }

        /// <summary>
        /// First trigger: the AI is told, 15 spins are granted from zero use, and the add view
        /// opens in first-trigger mode. Retrigger: 5 spins are added to the running total and the
        /// remaining count is refreshed. No transition is made here.
        /// </summary>
        public class FreeGameTipState : IState<SlotsGatotMainFSMComponent>
        {
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                if (param.IsInFreeGame)
                {
                    param.TotalFreeGameCount += 5;
                    param.Main.Free_InfoComponent.RefreshTimes(param.TotalFreeGameCount - param.FreeGameUseNum);
                    Game.Scene.GetComponent<FUIGatot_FreeGameAddComponent>().ShowView(true);
                }
                else
                {
                    param.Main.Ai_Component.UpdateSpeicalGame();
                    param.TotalFreeGameCount = 15;
                    param.FreeGameUseNum = 0;
                    param.Main.Free_InfoComponent.Init(15, 0);
                    Game.Scene.GetComponent<FUIGatot_FreeGameAddComponent>().ShowView(false);
                }
            }
        }

        /// <summary>
        /// Runs the free-spin loop. The first entry starts it. A later entry, after a retrigger,
        /// refreshes the counter text and completes FreeGameTcs so the running loop moves on to its
        /// next spin.
        /// </summary>
        public class FreeGameState : IState<SlotsGatotMainFSMComponent>
        {
            SlotsGatotMainFSMComponent param;
            FUIGatotMainComponent main;
            /// <summary>
            /// Copied from FreeGameUseNum so the loop resumes from the spins already used.
            /// </summary>
            int UsedNum;
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                this.param = param;
                this.main = param.Main;
                if (param.IsInFreeGame)
                {
                    UsedNum = param.FreeGameUseNum;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.Main.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    param.FreeGameTcs.TrySetResult();
                }
                else
                {
                    param.IsInFreeGame = true;
                    Run().Coroutine();
                }
            }

            private async ETVoid Run()
            {
                param.Main.Main.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                UsedNum = param.FreeGameUseNum;
                // The bound re-reads TotalFreeGameCount on every pass, so a retrigger extends a
                // running loop. For example, 15 spins retriggered at spin 10 become 20, and the
                // loop runs i up to 19.
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    main.EndIndex = 5;
                    param.HaveRemoveTimes = 0;

                    main.SlotsScrollComponent.InitToken();
                    main.RecordComponent.MoveDown();
                    main.TopInfoComponent.PlayNormal();
                    main.CurrentWinGold = 0;

                    main.SlotsScrollComponent.Remove().Coroutine();

                    // The request runs without being awaited. The spin counter is advanced and a
                    // new FreeGameTcs is created before this pass waits for the spin to be
                    // settled.
                    Slots_Gatot_Helper.RequestFreeGameInfo().Coroutine();

                    param.FreeGameUseNum++;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.Main.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    main.Free_InfoComponent.RefreshTimes(param.TotalFreeGameCount - param.FreeGameUseNum);
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }

                // Reached only after every granted spin. It opens the free-game summary with the
                // accumulated ScoreWin and makes no transition.
                param.Main.SetBuyFreeState(false);
                Game.Scene.GetComponent<FUIGatot_FreeGameWinComponent>().ShowView(main.ScoreWin, param.FreeGameUseNum);
            }
        }

        /// <summary>
        /// Ends one free spin by releasing the FreeGameState loop.
        /// </summary>
        public class FreeGameScrollFinishState : IState<SlotsGatotMainFSMComponent>
        {
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                param.FreeGameTcs.TrySetResult();
            }
        }

        /// <summary>
        /// Clears all free-game state. It restores the auto begin control only if auto play is
        /// still running, then finishes through FinishState, which credits ScoreWin.
        /// </summary>
        public class FreeGameFinishState : IState<SlotsGatotMainFSMComponent>
        {
            public override void Enter(SlotsGatotMainFSMComponent param)
            {
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.FreeGameTotalRate = 0;
                param.Main.Main.State.selectedIndex = 0;
                if(param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                param.SetState(param.Finish_State);
            }
        }

        /// <summary>
        /// Waits 10000 ms on the given token, then stops the game music and resets E_Sound_State to
        /// None. The next ScrollFinishState then starts a new loop track.
        /// </summary>
        public async ETVoid DelayStopSound(CancellationToken cancellation)
        {
            await TimerComponent.Instance.WaitAsync(10000, cancellation);
            MusicSoundComponent.Instance.StopGameMusic();
            E_Sound_State = E_Gatot_Sound.None;
        }

        /// <summary>
        /// Counts ScoreWin up linearly over (int)type times 10 seconds. For example, tier 2 takes
        /// 20 s and tier 0 finishes at once. The tween is kept in tween_score so StopAddGold can
        /// finish it early.
        /// </summary>
        public void AddGoldForBigWin(double addGold,E_BigWinType type)
        {
            double score = Main.ScoreWin;
            double final = Main.ScoreWin + addGold;
            tween_score = DG.Tweening.DOTween.To(() => score, value => Main.ScoreWin = (long)value, final, (int)type * 10).SetEase(DG.Tweening.Ease.Linear);
            tween_score.onComplete = () =>
            {
                Main.ScoreWin = (long)final;
            };
        }

        /// <summary>
        /// Kill(true) completes the tween before killing it. DOTween then fires onComplete, so
        /// ScoreWin jumps straight to the final amount.
        /// </summary>
        public void StopAddGold()
        {
            if(tween_score != null)
            {
                tween_score.Kill(true);
            }
        }

        /// <summary>
        /// Guards against a second dispose. It then cancels any pending delayed music stop and
        /// drops the token source.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            cancellationToken_Sound?.Cancel();
            cancellationToken_Sound = null;
        }
    }
}
