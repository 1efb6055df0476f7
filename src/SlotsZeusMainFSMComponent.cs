/*
 * Runs one Zeus slot spin from start to payout as a state machine whose states are nested classes
 * sharing this component's fields. Idle leads to Start or AutoStart, and each reel stop enters
 * ScrollFinish, which chooses SettleNormal for a cascade win or SettleMultiple for multipliers,
 * scatters and payout. SettleMultiple then moves to FreeGameTip, FreeGameScrollFinish or Finish,
 * and Finish returns to AutoStart or Idle. FreeGameState's loop waits on FreeGameTcs for each free
 * spin, and that task is completed by FreeGameScrollFinish or by re-entering FreeGameState after a
 * retrigger. Tweens raise Main.ScoreWin gradually, and some completion sources let the async
 * settle steps wait for these animations.
 */
using DG.Tweening;
using ETModel;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace ETHotfix
{
    public class SlotsZeusMainFSMComponent : Component
    {
        /// <summary>
        /// Main view whose win counters, result grids and widgets every state reads and writes.
        /// </summary>
        public FUIZeusMainComponent Main;
        
        private FSM<SlotsZeusMainFSMComponent> fsm = new FSM<SlotsZeusMainFSMComponent>();

        /// <summary>
        /// Each state object is created once and reused, so states that keep param and Main in
        /// fields overwrite them on every Enter.
        /// </summary>
        public IdleState Idle_State = new IdleState();

        public StartState Start_State = new StartState();

        public AutoStartState AutoStart_State = new AutoStartState();

        public ScrollFinishState ScrollFinsh_State =new ScrollFinishState();

        public SettleNormalState SettleNormal_State = new SettleNormalState();

        public SettleMultipleState SettleMultiple_State = new SettleMultipleState();

        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();

        public FreeGameState FreeGame_State = new FreeGameState();

        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();

        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();

        public GamePlayBackFinishedState GamePlayBackFinished_State = new GamePlayBackFinishedState();

        public FinishState Finish_State = new FinishState();


        /// <summary>
        /// Set when FreeGameState first starts its loop, and cleared by FreeGameFinish and
        /// GamePlayBackFinished; it switches sounds, scatter thresholds and the routing after
        /// settlement.
        /// </summary>
        public bool IsInFreeGame;

        /// <summary>
        /// Free spins already started, raised by one at the top of each loop pass; remaining spins
        /// are TotalFreeGameCount minus this value.
        /// </summary>
        public int FreeGameUseNum;

        /// <summary>
        /// Set to 15 on a fresh trigger and raised by 5 on each retrigger; FreeGameState's loop
        /// reads it every pass, so a retrigger lengthens the running loop.
        /// </summary>
        public int TotalFreeGameCount;

        /// <summary>
        /// Multiplier total carried between free spins; SettleMultiple flies it back onto the top
        /// bar before adding the new multipliers.
        /// </summary>
        public int FreeGameTotalRate;

        /// <summary>
        /// Filled by ScrollFinish from the current grid and read by both settle states, so it must
        /// be computed before either settle state is entered.
        /// </summary>
        public Slots_Result Slots_Result;

        /// <summary>
        /// Replaced before each free spin is awaited; completing it lets the loop in FreeGameState
        /// go on to the next spin.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;

        /// <summary>
        /// SettleMultiple creates this just before a big win and waits on it; this class only
        /// creates and awaits it.
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;

        /// <summary>
        /// Must be created before AddGold is called, because the tween's completion handler calls
        /// TrySetResult on it.
        /// </summary>
        public ETTaskCompletionSource AddScoreTcs;

        /// <summary>
        /// Kept so that StopAddGold can finish the running big-win count-up early.
        /// </summary>
        public Tweener tween_score;

        /// <summary>
        /// Records which game-music track is playing (None, Win or NoWin), so ScrollFinish restarts
        /// the music only when the win/no-win mode changes.
        /// </summary>
        public E_Zeus_Sound E_Zeus_Sound;

        /// <summary>
        /// Cancelled whenever music changes or the component is disposed, so that a pending
        /// DelayStopSound from the previous spin is abandoned.
        /// </summary>
        public CancellationTokenSource cancellationToken_Sound;

        /// <summary>
        /// Counts cascade removals within one spin to pick the boom sound; it is reset per spin and
        /// stops growing at 7.
        /// </summary>
        public int HaveRemoveTimes;

        /// <summary>
        /// False while Idle is active and true from Idle's Exit until Idle is entered again.
        /// </summary>
        public bool isRunState;

        public void Awake(FUIZeusMainComponent main)
        {
            Main = main;
            // Entering Idle at once puts the view in its ready state and enables the in-game tool.
            SetState(Idle_State);
        }

        public void SetState(IState<SlotsZeusMainFSMComponent> state)
        {
            // The FSM gets this component as the parameter, which is how every nested state
            // reaches the shared fields.
            fsm.SetState(state, this);
        }

        /// <summary>
        /// Shared by Start and AutoStart: it clears the previous spin's counters and UI before the
        /// reels spin again.
        /// </summary>
        private void ReadyStart(FUIZeusMainComponent main)
        {
            HaveRemoveTimes = 0;
            main.scoreWin = 0;
            main.CurrentWinGold = 0;
            // 5 is also the value each free spin resets this to before its reels restart.
            main.EndIndex = 5;

            main.SetCanStop(false);
            main.RecordComponent.MoveDown();
            main.TopInfoComponent.PlayNormal();
            // The scroll token is initialised before Remove starts, so the new removal coroutine
            // has a token for this spin.
            main.SlotsScrollComponent.InitToken();
            main.SlotsScrollComponent.Remove().Coroutine();
            main.ChangeYaFen();
            main.DisableAllButton();
            // Captures the settle type at spin time, so FinishState judges this spin by the type
            // it began with even if the setting changes.
            main.E_CurrentSettle_Type =  main.Settle_Type;
            Slots_ZeusHelper.Settle(main.YaFen, (int)main.Settle_Type);
            main.SetTipText(E_Slots_TipState.Scroll);

            main.YaFenCallBack(main.Cost_Rate);
        }

        /// <summary>
        /// Stops the game music 7 seconds after a spin ends in Idle unless the token is cancelled
        /// first; cancellation comes from the next spin's music logic, from big wins or from
        /// Dispose.
        /// </summary>
        public async ETVoid DelayStopSound(CancellationToken cancellation)
        {
            await TimerComponent.Instance.WaitAsync(7000, cancellation);
            MusicSoundComponent.Instance.StopGameMusic();
            // Resetting to None makes the next ScrollFinish start a track from scratch without
            // cancelling anything.
            E_Zeus_Sound = E_Zeus_Sound.None;
        }

        /// <summary>
        /// Counts ScoreWin up by addGold over (int)type times 10 seconds; for example type 3 gives
        /// a 30-second linear count, during which the score shows as a truncated long.
        /// </summary>
        public void AddGoldForBigWin(double addGold, E_BigWinType type)
        {
            double score = Main.ScoreWin;
            double final = Main.ScoreWin + addGold;

            tween_score = DOTween.To(() =>
            {
                // The getter returns the captured start value, so the tween always begins from the
                // score at the moment of the call.
                return score;
            }, (value) =>
            {
                Main.ScoreWin = (long)value;
            }, final, (int)type * 10).SetEase(Ease.Linear);

            // The completion handler writes the exact total, so a truncated last tween step or an
            // early Kill(true) still ends on the right number.
            tween_score.onComplete = () =>
            {
                Main.ScoreWin = (long)final;
            };
        }

        /// <summary>
        /// Counts ScoreWin up by addGold over 0.6 seconds and then completes AddScoreTcs; the sound
        /// depends on whether a free game is running.
        /// </summary>
        public void AddGold(double addGold)
        {
            if (IsInFreeGame)
            {
                MusicSoundComponent.Instance.PlaySound("sound_zeus_FreeGameRateOver_addScore", Time.timeScale);
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_zeus_rateOver_addScore", Time.timeScale);
            }

            double score = Main.ScoreWin;
            double final = Main.ScoreWin + addGold;

            DOTween.To(() =>
            {
                return score;
            }, (value) =>
            {
                Main.ScoreWin = (long)value;
            }, final, 0.6f).SetEase(Ease.Linear).onComplete = () =>
            {
                Main.ScoreWin = (long)final;
                // This completion lets SettleMultiple's await continue, so AddScoreTcs must be a
                // fresh instance before this method is called.
                AddScoreTcs.TrySetResult();
            };
        }
        
        public void StopAddGold()
        {
            if (tween_score != null)
            {
                // Kill(true) completes the tween before killing it, so the onComplete handler
                // still sets the final score.
                tween_score.Kill(true);
            }
        }

        public override void Dispose()
        {
            // The guard keeps a second Dispose from reaching the base class and the token again.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Cancelling here keeps a pending DelayStopSound from touching music after the
            // component is gone.
            this.cancellationToken_Sound?.Cancel();
            this.cancellationToken_Sound = null;
        }


        public class IdleState : IState<SlotsZeusMainFSMComponent>
        {
            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                // Idle resets the per-spin removal count and the auto flag, so an auto run ends
                // whenever the machine returns here.
                param.Main.ReadyBegin();
                param.HaveRemoveTimes = 0;
                param.Main.isAutoStart = false;
                param.isRunState = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            public override void Exit(SlotsZeusMainFSMComponent param)
            {
                // Exit is the only place that sets isRunState, so it stays true through every
                // non-Idle state.
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
        }

        public class GamePlayBackFinishedState : IState<SlotsZeusMainFSMComponent>
        {
            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                // Used when a replayed game ends; it resets the free-game counters and the view
                // the way FreeGameFinish does, but sets no next state.
                Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();

                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.FreeGameTotalRate = 0;

                param.Main.BgComponent.PlayNormal();
                param.Main.Main.State.selectedIndex = 0;
                param.Main.SetBeginControl(E_Slots_BeginState.Begin);
                param.HaveRemoveTimes = 0;
            }
        }

        public class StartState : IState<SlotsZeusMainFSMComponent>
        {
            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                // A manual spin plays its own sound before sharing the reset steps with AutoStart.
                MusicSoundComponent.Instance.PlaySound("sound_zeus_spin", Time.timeScale);
                param.ReadyStart(param.Main);
            }
        }

        public class AutoStartState : IState<SlotsZeusMainFSMComponent>
        {
            private FUIZeusMainComponent main;

            private SlotsZeusMainFSMComponent param;

            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                main = param.Main;
                this.param = param;

                // Play returning false ends auto play at once and goes back to Idle.
                if (main.Ai_Component.Play())
                {
                    // In the DIMAX room the check is affordability: the bet times Cost_Rate
                    // divided by 100 must not exceed totalGold, so a bet of 1000 at Cost_Rate 150
                    // needs more than 1499 gold left.
                    if (RoomHelper.CurrentRoomType == E_SlotsRoomType.DIMAX)
                    {
                        if (main.YaFen * main.Cost_Rate / 100 > main.totalGold)
                        {
                            param.SetState(param.Idle_State);
                            param.Main.Ai_Component.StopAi();
                            // The boolean tells the popup event whether the player's gold is below
                            // the VIP relief limit.
                            Game.EventSystem.Run("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
                        }
                        else
                        {
                            Run();
                        }
                    }
                    else
                    {
                        // Other rooms route on the bet state from Main; an E_Bet_State value with
                        // no case here leaves the machine in AutoStart.
                        switch (main.E_Bet_State)
                        {
                            case E_Bet_State.Normal:
                                Run();
                                break;
                            // For locked bets a prompt is shown, auto play stops and the state
                            // goes back to Idle.
                            case E_Bet_State.LockWithVip:
                                param.Main.Ai_Component.StopAi();
                                Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
                                param.SetState(param.Idle_State);
                                break;
                            case E_Bet_State.LockWithVipAndBind:
                                param.Main.Ai_Component.StopAi();
                                Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
                                Game.EventSystem.Run("ShowView_BindAward");
                                param.SetState(param.Idle_State);
                                break;
                            case E_Bet_State.GoldNoEnough:
                                param.Main.Ai_Component.StopAi();
                                Game.EventSystem.Run("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
                                param.SetState(param.Idle_State);
                                break;
                        }
                    }
                }
                else
                {
                    param.Main.Ai_Component.StopAi();
                    param.SetState(param.Idle_State);
                }
            }

            /// <summary>
            /// Marking isAutoStart makes FinishState and FreeGameFinish route back into AutoStart
            /// after this spin.
            /// </summary>
            public void Run()
            {
                main.isAutoStart = true;
                MusicSoundComponent.Instance.PlaySound("sound_zeus_auto_spin", Time.timeScale);
                param.ReadyStart(main);
                main.AutoGameBeginCallBack();
            }
        }

        public class ScrollFinishState : IState<SlotsZeusMainFSMComponent>
        {
            private FUIZeusMainComponent Main;
            private SlotsZeusMainFSMComponent param;

            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                Main = param.Main;
                this.param = param;
                Run().Coroutine();
            }

            public async ETVoid Run()
            {
                // The result is computed from the grid now visible and stored on the component,
                // because both settle states read it.
                param.Slots_Result = SlotsHelperComponent.Instance.Calculate(Main.CurrentAllResult);

                await SlotsHelper.WaitUntilCancel(100);

                Main.OpenStop();

                // The no-win tip appears only for a manual, non-free spin with no gold and at most
                // 3 scatters.
                if (Main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame && param.Slots_Result.Scatter.Count <= 3 &&
                    !Main.isAutoStart)
                {
                    Main.SetTipText(E_Slots_TipState.AutoNoWin);
                }

                // Music is switched only while the spin has no win counted yet and outside free
                // games, so later cascades of the same spin leave the track alone.
                if (Main.ScoreWin == 0 && !param.IsInFreeGame)
                {
                    if (param.Slots_Result.CardType_List.Count > 0)
                    {
                        // From None a track starts without any cancel; from the opposite mode the
                        // track is swapped and the pending stop cancelled; in the same mode only
                        // the pending stop is cancelled, so the music keeps playing.
                        if (param.E_Zeus_Sound == E_Zeus_Sound.None)
                        {
                            param.E_Zeus_Sound = E_Zeus_Sound.Win;
                            MusicSoundComponent.Instance.PlayGameMusic("sound_zeus_FirstNoWin");
                        }
                        else if (param.E_Zeus_Sound == E_Zeus_Sound.NoWin)
                        {
                            param.E_Zeus_Sound = E_Zeus_Sound.Win;
                            MusicSoundComponent.Instance.PlayGameMusic("sound_zeus_FirstNoWin");
                            param.cancellationToken_Sound?.Cancel();
                        }
                        else
                        {
                            param.cancellationToken_Sound?.Cancel();
                        }
                    }
                    else
                    {
                        if (param.E_Zeus_Sound == E_Zeus_Sound.None)
                        {
                            param.E_Zeus_Sound = E_Zeus_Sound.NoWin;
                            MusicSoundComponent.Instance.PlayGameMusic("sound_zeus_FirstWin");
                        }
                        else if (param.E_Zeus_Sound == E_Zeus_Sound.Win)
                        {
                            param.E_Zeus_Sound = E_Zeus_Sound.NoWin;
                            MusicSoundComponent.Instance.PlayGameMusic("sound_zeus_FirstWin");
                            param.cancellationToken_Sound?.Cancel();
                        }
                        else
                        {
                            param.cancellationToken_Sound?.Cancel();
                        }
                    }
                }

                // Any line win goes to SettleNormal for another cascade; with no line wins the
                // spin moves to multipliers and payout in SettleMultiple.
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

        public class FinishState : IState<SlotsZeusMainFSMComponent>
        {
            private SlotsZeusMainFSMComponent param;

            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                // During playback no gold is added and no award is acknowledged; the playback
                // view's Finished call ends the spin.
                if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
                {
                    Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();
                    return;
                }

                this.param = param;

                // Adds the whole accumulated ScoreWin of the spin to the player's gold.
                param.Main.AddGold(param.Main.ScoreWin);

                Run();
            }

            private void Run()
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticeId);

                // SlotsInfo.Multiple is stored times 100, so 25000 means 250x; the rating event
                // needs 200x in a free-game settle and 100x otherwise.
                if (param.Main.SlotsInfo.Multiple / 100 >=
                    (param.Main.E_CurrentSettle_Type == E_Settle_Type.FreeGame ? 200 : 100))
                {
                    Game.EventSystem.Run("Show_GoodEvaluate");
                }

                if (param.Main.isReconnectFreeGame)
                {
                    param.Main.isReconnectFreeGame = false;
                }

                // Auto play continues only if both the spin flag and the AI component still agree;
                // otherwise music is scheduled to stop and Idle is entered.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.SetState(param.AutoStart_State);
                }
                else
                {
                    // A new token source is created each time, so this delayed stop can be
                    // cancelled by the next spin without affecting older ones.
                    param.cancellationToken_Sound = new CancellationTokenSource();
                    param.DelayStopSound(param.cancellationToken_Sound.Token).Coroutine();
                    param.SetState(param.Idle_State);
                }
            }
        }

        public class SettleNormalState : IState<SlotsZeusMainFSMComponent>
        {
            private SlotsZeusMainFSMComponent param;

            private FUIZeusMainComponent Main;

            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                this.param = param;
                Main = param.Main;
                Run().Coroutine();
            }

            /// <summary>
            /// Plays one cascade win: it highlights the winning cells, adds their gold, removes
            /// them from the grid data and then drops and refills the reels.
            /// </summary>
            private async ETVoid Run()
            {
                if (!param.IsInFreeGame)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_zeus_item_win", Time.timeScale);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_zeus_freeGame_item_win", Time.timeScale);
                }

                // Not awaited: the boom sound fires 1600 ms later while the highlight and score
                // animations run.
                PlayBoom().Coroutine();

                Main.EndIndex = SlotsHelperComponent.Instance.GetEndIndex(param.Slots_Result.resultIndex_Dic);
                Main.SlotsScrollComponent.PlayWin(param.Slots_Result.resultIndex_Dic);
                Main.WinComponent.PlayWinKaung(param.Slots_Result.resultIndex_Dic);
                Main.WinComponent.PlayWinGold(param.Slots_Result.result_Dic, param.Slots_Result.result_WinRate_Dic,
                    Main.YaFen);
                Main.RecordComponent.Play(
                    SlotsHelperComponent.Instance.GetRecordInfo(param.Slots_Result.result_CountDic, Main.YaFen));
                PlayWin();
                Main.SetScrollBlockState(EScrollBlockState.ScrollResult);

                // The multiplier count is taken before and after RefreshResult, so the Zeus
                // animation plays only when removing winners reveals more multiplier symbols.
                int count = SlotsHelperComponent.Instance.GetCurrentMultipleCount(param.Main.CurrentAllResult);
                RefreshResult();
                int count_1 = SlotsHelperComponent.Instance.GetCurrentMultipleCount(param.Main.CurrentAllResult);

                // Waiting 2000 ms lets the win highlight show before the Zeus animation and the
                // drop.
                await SlotsHelper.WaitUntilCancel(2000);

                if (count_1 > count)
                {
                    Main.PlayZeusState();
                }

                await SlotsHelper.WaitUntilCancel(200);

                MusicSoundComponent.Instance.PlayCanStopSound("sound_zeus_win_drop");
                // Drop runs before Fill, so the remaining symbols fall before new ones fill the
                // gaps.
                Main.SlotsScrollComponent.Drop();
                Main.SlotsScrollComponent.Fill();
            }

            /// <summary>
            /// Each entry's rate is in hundredths of the bet, so rates 50 and 150 at bet 200 give
            /// 100 plus 300, which is 400 gold.
            /// </summary>
            private void PlayWin()
            {
                long winGold = 0;

                foreach (KeyValuePair<int, int> item in param.Slots_Result.result_WinRate_Dic)
                {
                    winGold += item.Value * Main.YaFen / 100;
                }

                // Caps the spin's total win at 5000 times the bet: at bet 200 the cap is
                // 1,000,000, so with ScoreWin at 999,800 a 400 win is cut to 200.
                if (winGold + Main.ScoreWin >= Main.YaFen * 5000)
                {
                    winGold = Main.YaFen * 5000 - Main.ScoreWin;
                }

                // CurrentWinGold collects this spin's cascade gold so SettleMultiple can subtract
                // what has already been shown from the total.
                Main.CurrentWinGold += winGold;
                Main.TopInfoComponent.PlayWin(winGold);
                AddGold(winGold);
            }

            /// <summary>
            /// Same 0.6-second count-up as the component's AddGold, but without sound or a
            /// completion source, since nothing waits on it.
            /// </summary>
            private void AddGold(long winGold)
            {
                double score = Main.ScoreWin;
                double final = Main.ScoreWin + winGold;

                DOTween.To(() =>
                {
                    return score;
                }, (value) =>
                {
                    Main.ScoreWin = (long)value;
                }, final, 0.6f).SetEase(Ease.Linear).onComplete = () => { Main.ScoreWin = (long)final; };
            }

            /// <summary>
            /// The three steps build on each other: removed indices update AllResult, the visible
            /// list comes from it, and the flattened grid comes from that.
            /// </summary>
            private void RefreshResult()
            {
                Main.AllResult =
                    SlotsHelperComponent.Instance.GetAllResult(Main.AllResult, param.Slots_Result.resultIndex_Dic);
                Main.CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(Main.AllResult);
                Main.CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(Main.CurrentResult);
            }

            private async ETVoid PlayBoom()
            {
                await SlotsHelper.WaitUntilCancel(1600);
                // The sound suffix follows the removal count and stays at 7 once reached, so the
                // eighth and later removals of a spin all use _7.
                MusicSoundComponent.Instance.PlayCanStopSound("sound_zeus_item_boom_" + param.HaveRemoveTimes);
                if (param.HaveRemoveTimes < 7)
                {
                    param.HaveRemoveTimes++;
                }
            }
        }


        public class SettleMultipleState : IState<SlotsZeusMainFSMComponent>
        {
            private SlotsZeusMainFSMComponent param;

            private FUIZeusMainComponent Main;

            private int totalRate;

            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                this.param = param;
                Main = param.Main;
                Run().Coroutine();
            }

            /// <summary>
            /// Pays the spin's final total: it flies the multipliers onto the top bar, then adds
            /// the remaining gold as a big win, a plain count-up or a scatter payout, and routes to
            /// free games or Finish.
            /// </summary>
            private async ETVoid Run()
            {
                // Multiple is the server multiple divided by 100; from 15 upward a big win is
                // shown, and its type is Multiple / 15 capped at 4.
                int Multiple = param.Main.SlotsInfo.Multiple / 100;

                // Multipliers are applied only when the server gold is larger than the scatter
                // payout (ScatterRate times the bet), that is, when line wins exist to multiply.
                if (param.Slots_Result.Multiple.Count > 0 &&
                    Main.SlotsInfo.Gold - param.Slots_Result.ScatterRate * Main.YaFen > 0)
                {
                    Main.SlotsScrollComponent.SetScrollState(EScrollBlockState.Empty);
                    Main.TopInfoComponent.InitRate();
                    totalRate = 0;

                    // In a free game the carried multiplier total is flown in first and counted
                    // into totalRate, so the rates of earlier free spins stay applied.
                    if (param.IsInFreeGame && param.FreeGameTotalRate > 0)
                    {
                        Main.TopInfoComponent.FlyTotalRate(Main.Free_InfoComponent.FlyRate(), param.FreeGameTotalRate);
                        MusicSoundComponent.Instance.PlaySound("sound_zeus_rate_win", Time.timeScale);
                        await SlotsHelper.WaitUntilCancel(600);
                        Main.TopInfoComponent.AddRate(param.FreeGameTotalRate);
                        totalRate += param.FreeGameTotalRate;
                        await SlotsHelper.WaitUntilCancel(300);
                    }

                    for (int i = 0; i < param.Slots_Result.Multiple.Count; i++)
                    {
                        // Each FlyRate is started without waiting and the loop spaces them 800 ms
                        // apart; each adds its rate 1200 ms after it starts.
                        FlyRate(param.Slots_Result.Multiple[i]).Coroutine();
                        await SlotsHelper.WaitUntilCancel(800);
                    }

                    // This wait plus the loop's last 800 ms makes 1600 ms, longer than FlyRate's
                    // 1200 ms, so every rate is counted in totalRate before it is used below.
                    await SlotsHelper.WaitUntilCancel(800);


                    // ScoreWin minus CurrentWinGold plus the server gold is the spin's final
                    // total; the top bar shows the capped overage only when that total reaches
                    // 5000 times the bet.
                    if (Main.ScoreWin - Main.CurrentWinGold + Main.SlotsInfo.Gold >= Main.YaFen * 5000)
                    {
                        Main.TopInfoComponent.PlayRateOver(Main.YaFen * 5000 - Main.ScoreWin + Main.CurrentWinGold);
                    }
                    else
                    {
                        Main.TopInfoComponent.PlayRateOver(0);
                    }

                    await SlotsHelper.WaitUntilCancel(200);

                    if (param.IsInFreeGame)
                    {
                        // This works out to FreeGameTotalRate = totalRate, which already holds the
                        // old total: with 10 carried and new rates 5 and 3 it becomes 18.
                        param.FreeGameTotalRate += totalRate - param.FreeGameTotalRate;
                        Main.Free_InfoComponent.RefreshRate(param.FreeGameTotalRate);
                    }

                    await SlotsHelper.WaitUntilCancel(300);

                    if (Main.ScoreWin - Main.CurrentWinGold + Main.SlotsInfo.Gold >= Main.YaFen * 5000)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Zeus_Sound = E_Zeus_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        // When the cap is reached, the big win shows the capped remainder, 5000
                        // times the bet minus ScoreWin.
                        Game.Scene.GetComponent<FUIZeus_BigWinComponent>()?.SetData(
                            Main.YaFen * 5000 - Main.ScoreWin, Multiple);

                        // Created before the count-up starts, so the await below cannot miss its
                        // completion.
                        param.BigWinTcs = new ETTaskCompletionSource();

                        // For example Multiple 47 gives 47 / 15 = 3, a 30-second count-up;
                        // Multiple 90 gives 6, capped to 4.
                        param.AddGoldForBigWin(Main.YaFen * 5000 - Main.ScoreWin,
                            (E_BigWinType)(Multiple / 15 > 4 ? 4 : Multiple / 15));

                        await param.BigWinTcs.Task;

                        // A capped free game ends at once with the capped amount shown and returns
                        // without setting another state.
                        if (param.IsInFreeGame)
                        {
                            param.Main.SetBuyFreeState(false);

                            Game.Scene.GetComponent<FUIZeus_FreeGameWinComponent>()
                                .ShowView(Main.YaFen * 5000, param.FreeGameUseNum);
                            return;
                        }
                    }
                    else
                    {
                        // The scatter animation plays for 4 or more scatters, or for 3 or more in
                        // a free game.
                        if (param.Slots_Result.Scatter.Count > 3 ||
                            param.IsInFreeGame && param.Slots_Result.Scatter.Count > 2)
                        {
                            param.cancellationToken_Sound?.Cancel();
                            param.E_Zeus_Sound = E_Zeus_Sound.None;
                            MusicSoundComponent.Instance.StopGameMusic();
                            MusicSoundComponent.Instance.PlayCanStopSound("sound_zeus_zeusWin");

                            Main.SlotsScrollComponent.PlayZeusWin(param.Slots_Result.Scatter);

                            await SlotsHelper.WaitUntilCancel(3000);
                        }

                        if (Multiple >= 15)
                        {
                            param.cancellationToken_Sound?.Cancel();
                            param.E_Zeus_Sound = E_Zeus_Sound.None;
                            MusicSoundComponent.Instance.StopGameMusic();
                            Game.Scene.GetComponent<FUIZeus_BigWinComponent>()
                                ?.SetData(Main.SlotsInfo.Gold, Multiple);

                            param.BigWinTcs = new ETTaskCompletionSource();

                            // Only the part of the server gold not yet shown by the cascades is
                            // counted up during the big win.
                            param.AddGoldForBigWin((Main.SlotsInfo.Gold - Main.CurrentWinGold),
                                (E_BigWinType)(Multiple / 15 > 4 ? 4 : Multiple / 15));

                            await param.BigWinTcs.Task;
                            
                            if (param.IsInFreeGame)
                            {
                                MusicSoundComponent.Instance.PlayMusic("bg_zeus_freeGame");
                            }
                            else
                            {
                                MusicSoundComponent.Instance.PlayMusic("bg_zeus_mainGame");
                            }
                        }
                        else
                        {
                            // A small win awaits the 0.6-second count-up before routing, because
                            // AddGold completes this source when its tween ends.
                            param.AddScoreTcs = new ETTaskCompletionSource();
                            param.AddGold(Main.SlotsInfo.Gold - Main.CurrentWinGold);
                            await param.AddScoreTcs.Task;
                        }
                    }
                }
                else
                {
                    // Without applicable multipliers the scatter payout is added here directly as
                    // the bet times ScatterRate.
                    if (param.Slots_Result.Scatter.Count > 3)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Zeus_Sound = E_Zeus_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_zeus_zeusWin");
                        Main.SlotsScrollComponent.PlayZeusWin(param.Slots_Result.Scatter);
                        Main.SetTipText(E_Slots_TipState.Win);

                        AddScoreForScatter(param.Slots_Result.ScatterRate);

                        await SlotsHelper.WaitUntilCancel(3000);
                    }

                    if (Multiple >= 15)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Zeus_Sound = E_Zeus_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        Game.Scene.GetComponent<FUIZeus_BigWinComponent>()?.SetData(Main.SlotsInfo.Gold, Multiple);

                        // This big win waits on BigWinTcs without calling AddGoldForBigWin, so
                        // ScoreWin is not counted up on this path.
                        param.BigWinTcs = new ETTaskCompletionSource();
                        await param.BigWinTcs.Task;

                        if (param.IsInFreeGame)
                        {
                            MusicSoundComponent.Instance.PlayMusic("bg_zeus_freeGame");
                        }
                        else
                        {
                            MusicSoundComponent.Instance.PlayMusic("bg_zeus_mainGame");
                        }
                    }

                    // In a free game exactly 3 scatters still retrigger, so their animation plays
                    // here too.
                    if (param.IsInFreeGame && param.Slots_Result.Scatter.Count == 3)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Zeus_Sound = E_Zeus_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_zeus_zeusWin");
                        Main.SlotsScrollComponent.PlayZeusWin(param.Slots_Result.Scatter);

                        await SlotsHelper.WaitUntilCancel(3000);
                    }
                }

                // The same scatter thresholds choose a free-game tip; otherwise a free spin hands
                // control back to the free-game loop and a normal spin goes to Finish.
                if (param.Slots_Result.Scatter.Count > 3 ||
                    param.IsInFreeGame && param.Slots_Result.Scatter.Count > 2)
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
            /// Adds bet times rate to ScoreWin over 0.6 seconds; at bet 100 and rate 5 it adds 500.
            /// </summary>
            private void AddScoreForScatter(long rate)
            {
                double score = param.Main.ScoreWin;
                double final = score + (Main.YaFen * rate);
                DOTween.To(() => { return score; }, (value) => { param.Main.ScoreWin = (long) value; }, final, 0.6f)
                    .SetEase(Ease.Linear).onComplete = () => { param.Main.ScoreWin = (long) final; };
            }

            /// <summary>
            /// Plays one multiplier symbol: it highlights it, flies it to the top bar after 700 ms
            /// and adds its rate 500 ms later, so each call ends 1200 ms after it starts.
            /// </summary>
            private async ETVoid FlyRate(Slots_CardMultiple multipleInfo)
            {
                Main.SlotsScrollComponent.PlayFlyRate(multipleInfo.Index);
                MusicSoundComponent.Instance.PlaySound("sound_zeus_rate_win", Time.timeScale);
                await SlotsHelper.WaitUntilCancel(700);
                Main.TopInfoComponent.FlyRate(Main.SlotsScrollComponent.FlyRate(multipleInfo.Index),
                    multipleInfo.Rate);

                await SlotsHelper.WaitUntilCancel(500);
                // Several FlyRate calls run at once and each adds to the shared totalRate field.
                totalRate += multipleInfo.Rate;
                Main.TopInfoComponent.AddRate(multipleInfo.Rate);
            }
        }

        public class FreeGameTipState : IState<SlotsZeusMainFSMComponent>
        {
            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                // A retrigger during a free game adds 5 spins; for example 15 total with 12 used
                // shows 8 left.
                if (param.IsInFreeGame)
                {
                    param.TotalFreeGameCount += 5;
                    param.Main.Free_InfoComponent.RefreshTimes(param.TotalFreeGameCount - param.FreeGameUseNum);
                    Game.Scene.GetComponent<FUIZeus_FreeGameAddComponent>().ShowView(true);
                }
                else
                {
                    // A fresh trigger switches the view to free-game mode and starts a 15-spin
                    // count with none used.
                    param.Main.Ai_Component.UpdateSpeicalGame();
                    param.Main.BgComponent.PlayFreeGame();
                    param.Main.Main.State.selectedIndex = 1;

                    param.TotalFreeGameCount = 15;
                    param.FreeGameUseNum = 0;
                    param.Main.Free_InfoComponent.Init(15, 0);
                    Game.Scene.GetComponent<FUIZeus_FreeGameAddComponent>().ShowView(false);
                }
            }
        }

        public class FreeGameState : IState<SlotsZeusMainFSMComponent>
        {
            private SlotsZeusMainFSMComponent param;

            private FUIZeusMainComponent main;

            private int UsedNum;

            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                this.param = param;
                main = param.Main;

                // Re-entry after a retrigger only updates the counter text and completes
                // FreeGameTcs, which releases the loop already waiting instead of starting a
                // second loop.
                if (param.IsInFreeGame)
                {
                    UsedNum = param.FreeGameUseNum;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.Main.Slots_BottomMenu.FreeGame.self.text =
                        $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    param.FreeGameTcs.TrySetResult();
                }
                else
                {
                    param.IsInFreeGame = true;
                    Run().Coroutine();
                }
            }

            /// <summary>
            /// Runs all free spins in one loop; TotalFreeGameCount is read on each pass, so a
            /// retrigger of 5 extends the loop while it runs.
            /// </summary>
            private async ETVoid Run()
            {
                main.Main.Slots_BottomMenu.FreeGame.self.text =
                    $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";

                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                
                 UsedNum = param.FreeGameUseNum;

                // Starting from FreeGameUseNum lets a resumed free game skip the spins already
                // used.
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    // These lines repeat ReadyStart's per-spin reset but settle no bet; the spin
                    // data come from RequestFreeGameInfo.
                    main.EndIndex = 5;
                    param.HaveRemoveTimes = 0;
                    main.SlotsScrollComponent.InitToken();
                    MusicSoundComponent.Instance.PlaySound("sound_zeus_auto_spin", Time.timeScale);
                    main.RecordComponent.MoveDown();
                    main.TopInfoComponent.PlayNormal();
                    main.CurrentWinGold = 0;
                    main.SlotsScrollComponent.Remove().Coroutine();
                    Slots_ZeusHelper.RequestFreeGameInfo().Coroutine();
                    param.FreeGameUseNum++;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    // Shows remaining over total: with 15 total, after the first increment it
                    // reads 14/15, and after a retrigger to 20 with 15 used it reads 5/20.
                    main.Main.Slots_BottomMenu.FreeGame.self.text =
                        $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    main.Free_InfoComponent.RefreshTimes(param.TotalFreeGameCount - param.FreeGameUseNum);
                    // A fresh source for each spin is needed because the previous one has already
                    // been completed.
                    param.FreeGameTcs = new ETTaskCompletionSource();

                    await param.FreeGameTcs.Task;
                }

                param.Main.SetBuyFreeState(false);
                // After the last spin the free-game win view gets the accumulated ScoreWin and the
                // number of spins used.
                Game.Scene.GetComponent<FUIZeus_FreeGameWinComponent>().ShowView(main.ScoreWin, param.FreeGameUseNum);
            }
        }

        public class FreeGameScrollFinishState : IState<SlotsZeusMainFSMComponent>
        {
            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                // Completing the loop's task starts the next free spin in FreeGameState.Run, or
                // ends the loop after the last one.
                param.FreeGameTcs.TrySetResult();
            }
        }

        public class FreeGameFinishState : IState<SlotsZeusMainFSMComponent>
        {
            public override void Enter(SlotsZeusMainFSMComponent param)
            {
                // Clears all free-game counters before the payout, so the next trigger starts from
                // 15 again.
                param.IsInFreeGame = false;

                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.FreeGameTotalRate = 0;

                param.Main.BgComponent.PlayNormal();
                param.Main.Main.State.selectedIndex = 0;
                param.Main.Free_InfoComponent.Init(0, 0);

                // The begin button is switched back to auto only when auto play is still active.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }

                // FinishState then adds ScoreWin to the player's gold and goes back to AutoStart
                // or Idle.
                param.SetState(param.Finish_State);
            }
        }
    }
}
