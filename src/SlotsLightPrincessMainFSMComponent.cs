/*
 * Runs one Star Light Princess slot round as a state machine of nested state objects that share
 * this component's fields. A round moves from Idle to Start or AutoStart, where ReadyStart resets
 * the round and sends the bet. ScrollFinish then computes Slots_Result and picks SettleNormal,
 * which handles one cascade step, or SettleMultiple. SettleMultiple flies multipliers, applies the
 * YaFen*5000 win cap, shows big wins and scatters, and then picks FreeGameTip,
 * FreeGameScrollFinish or Finish. Free spins run as one loop in FreeGameState that waits on
 * FreeGameTcs for each spin. Score changes show up in Main.ScoreWin through short DOTween
 * count-ups.
 */
using System;
using System.Collections.Generic;
using ETModel;
using System.Threading;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    /// <summary>
    /// When the component is created with the main UI component as its argument, this hands that
    /// component to Awake, which then enters the Idle state.
    /// </summary>
    [ObjectSystem]
    public class SlotsStarLightPrincessMainFSMComponentAwakeSystem : AwakeSystem<SlotsStarLightPrincessMainFSMComponent, FUIStarLightPrincessMainComponent>
    {
        public override void Awake(SlotsStarLightPrincessMainFSMComponent self, FUIStarLightPrincessMainComponent a)
        {
            self.Awake(a);
        }
    }

    /// <summary>
    /// Holds the state machine together with all per-round and free-game data; every nested state
    /// gets this instance as param and reads and writes these public fields directly.
    /// </summary>
    public class SlotsStarLightPrincessMainFSMComponent : Component
    {
        public FUIStarLightPrincessMainComponent Main;
        /// <summary>
        /// Set to true when FreeGameState is first entered, and cleared by FreeGameFinishState and
        /// GamePlayBackFinishedState; it chooses the free-game sounds and lowers the scatter
        /// threshold from more than 3 to more than 2.
        /// </summary>
        public bool IsInFreeGame;
        /// <summary>
        /// FreeGameUseNum counts free spins already started, and TotalFreeGameCount is the number
        /// granted, 15 at first and 5 more per retrigger, so the remaining count is
        /// TotalFreeGameCount - FreeGameUseNum.
        /// </summary>
        public int FreeGameUseNum;
        public int TotalFreeGameCount;
        /// <summary>
        /// Multiplier carried from one free spin to the next; each free-game settle flies it in
        /// first and then replaces it with that settle's total.
        /// </summary>
        public int FreeGameTotalRate;
        /// <summary>
        /// Written by ScrollFinishState from Main.CurrentAllResult and read by both settle states,
        /// so it always describes the latest reel layout.
        /// </summary>
        public Slots_Result Slots_Result;

        /// <summary>
        /// Recreated before each free spin in FreeGameState.Run; completing it lets the loop start
        /// the next spin.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;
        /// <summary>
        /// Settle waits on this after a big win is shown; nothing in this class completes it.
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;
        /// <summary>
        /// AddGold completes this from its tween's onComplete, so it has to be assigned before
        /// AddGold is called.
        /// </summary>
        public ETTaskCompletionSource AddScoreTcs;

        /// <summary>
        /// Cancels the pending 10-second music stop started by FinishState whenever a new round
        /// starts or a settle takes over the music.
        /// </summary>
        public CancellationTokenSource cancellationToken_Sound;

        /// <summary>
        /// Only the big-win count-up is stored here, so StopAddGold can end that tween alone.
        /// </summary>
        public Tweener tween_score;

        /// <summary>
        /// Number of cascades in the current round; it picks the boom sound index and stops growing
        /// at 5, so indexes run from 0 to 5.
        /// </summary>
        public int HaveRemoveTimes;

        /// <summary>
        /// Set to Play while the base background music runs; ReadyStart restarts the music only
        /// when the state is something else.
        /// </summary>
        public E_StarLightPrincess_Sound E_Sound_State;

        public bool isRunState;

        /// <summary>
        /// Each state is a single instance that is reused on every entry, so fields a state keeps
        /// (param, Main, totalRate) stay alive and are overwritten on the next Enter.
        /// </summary>
        private FSM<SlotsStarLightPrincessMainFSMComponent> fsm = new FSM<SlotsStarLightPrincessMainFSMComponent>();
        public IdleState Idle_State = new IdleState();
        public StartState Start_State = new StartState();
        public AutoStartState AutoStart_State = new AutoStartState();
        public ScrollFinishState ScrollFinsh_State = new ScrollFinishState();
        public SettleNormalState SettleNormal_State = new SettleNormalState();
        public SettleMultipleState SettleMultiple_State = new SettleMultipleState();
        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();
        public FreeGameState FreeGame_State = new FreeGameState();
        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public FinishState Finish_State = new FinishState();
        public GamePlayBackFinishedState GamePlayBackFinished_State = new GamePlayBackFinishedState();

        /// <summary>
        /// Main must be set before entering Idle, because IdleState.Enter uses it at once.
        /// </summary>
        public void Awake(FUIStarLightPrincessMainComponent main)
        {
            this.Main = main;
            SetState(Idle_State);
        }

        public void SetState(IState<SlotsStarLightPrincessMainFSMComponent> state)
        {
            this.fsm.SetState(state, this);
        }

        /// <summary>
        /// Shared setup for manual and auto spins. It clears this round's win counters and cascade
        /// count, sets EndIndex to 5 and locks the stop control and buttons. It starts the reel
        /// removal without waiting for it, then sends the bet through the helper using the bet and
        /// the settle type chosen for this round.
        /// </summary>
        private void ReadyStart(FUIStarLightPrincessMainComponent main)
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
            // Cancelling the delayed stop comes first; otherwise a countdown from the last round
            // could stop music that is still marked Play, and the check below would not restart
            // it.
            cancellationToken_Sound?.Cancel();
            if (E_Sound_State != E_StarLightPrincess_Sound.Play)
            {
                MusicSoundComponent.Instance.SetMusicVolume(0.5f);
                MusicSoundComponent.Instance.PlayGameMusic("sound_stpr_bg_basic");
                E_Sound_State = E_StarLightPrincess_Sound.Play;
            }

            // Snapshot of the settle type; FinishState later reads it to choose its review
            // threshold of 200 or 100.
            main.E_CurrentSettle_Type = main.Settle_Type;
            Slots_StarLightPrincess_Helper.Settle(main.YaFen, (int)main.Settle_Type);
            main.SetTipText(E_Slots_TipState.Scroll);
            main.YaFenCallBack(main.Cost_Rate);
        }

        /// <summary>
        /// Started by FinishState when play stops without auto spin; after 10 seconds it stops the
        /// music, marks it None and restores full volume, unless the token is cancelled first.
        /// </summary>
        public async ETVoid DelayStopSound(CancellationToken cancellation)
        {
            await TimerComponent.Instance.WaitAsync(10000,cancellation);
            MusicSoundComponent.Instance.StopGameMusic();
            E_Sound_State = E_StarLightPrincess_Sound.None;
            MusicSoundComponent.Instance.SetMusicVolume(1f);
        }

        /// <summary>
        /// Counts ScoreWin up by addGold in a straight line over (int)type*10 seconds. Settle
        /// passes type Multiple/15 capped at 4, so Multiple 47 gives type 3 and a 30-second count.
        /// </summary>
        public void AddGoldForBigWin(double addGold,E_BigWinType type)
        {
            double score = Main.ScoreWin;
            double final = Main.ScoreWin + addGold; ;
            tween_score = DOTween.To(() =>
                {
                    return score;
                }, value =>
                {
                    Main.ScoreWin = (long)value;
                }, final, (int)type * 10f)
                .SetEase(Ease.Linear);
            // The setter truncates each step to long, so the exact final total is written again on
            // completion.
            tween_score.onComplete = () =>
            {
                Main.ScoreWin = (long)final;
            };
        }

        /// <summary>
        /// Plays the add-score sound for the current mode and counts ScoreWin up by addGold over
        /// 0.6 seconds; when the count ends it completes AddScoreTcs, which is what
        /// SettleMultipleState waits on.
        /// </summary>
        public void AddGold(double addGold)
        {
            if (IsInFreeGame)
            {
                MusicSoundComponent.Instance.PlaySound("sound_stpr_free_addScore", Time.timeScale);
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_stpr_normal_addScore", Time.timeScale);
            }
            
            double score = Main.ScoreWin;
            double final = Main.ScoreWin + addGold;
            DOTween.To(() =>
                {
                    return score;
                }, value =>
                {
                    Main.ScoreWin = (long)value;
                }, final, 0.6f)
                .SetEase(Ease.Linear).onComplete = ()=>
            {
                Main.ScoreWin = (long)final;
                AddScoreTcs.TrySetResult();
            };
        }

        /// <summary>
        /// Kill(true) completes the tween before killing it, so onComplete still runs and the score
        /// jumps to the big-win total.
        /// </summary>
        public void StopAddGold()
        {
            if (tween_score != null)
                tween_score.Kill(true);
        }

        #region State
        /// <summary>
        /// Idle resets the main UI and the auto flag; the in-game tool can open only while this
        /// state is active, because Exit locks it again and sets isRunState.
        /// </summary>
        public class IdleState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                param.Main.ReadyBegin();
                param.HaveRemoveTimes = 0;
                param.Main.isAutoStart = false;
                param.isRunState = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            public override void Exit(SlotsStarLightPrincessMainFSMComponent param)
            {
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
        }

        /// <summary>
        /// Ends a replay, clearing the free-game counters and UI just as FreeGameFinishState does,
        /// but it sets no next state.
        /// </summary>
        public class GamePlayBackFinishedState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                FUISlots_GamePlayBackComponent gamePlayBackComponent = Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>();
                gamePlayBackComponent.Finished();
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
        /// Plays the manual spin sound and prepares the round; this state does not move on to
        /// another state itself.
        /// </summary>
        public class StartState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                MusicSoundComponent.Instance.PlaySound("sound_stpr_spin", Time.timeScale);
                param.ReadyStart(param.Main);
            }
        }

        /// <summary>
        /// Asks the AI component whether to keep playing. With a normal bet it spins; with a locked
        /// bet or too little gold it stops the AI, raises the popup events and returns to Idle. An
        /// unlisted bet state leaves the machine here.
        /// </summary>
        public class AutoStartState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            private FUIStarLightPrincessMainComponent main;

            private SlotsStarLightPrincessMainFSMComponent param;
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                main = param.Main;
                this.param = param;
                if (main.Ai_Component.Play())
                {
                    switch (main.E_Bet_State)
                    {
                        case E_Bet_State.Normal:
                            Run();
                            break;
                        case E_Bet_State.LockWithVip:
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                            param.SetState(param.Idle_State);
                            break;
                        case E_Bet_State.LockWithVipAndBind:
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                            Game.EventSystem.Run("ShowView_BindAward");
                            param.SetState(param.Idle_State);
                            break;
                        // Here the popup flag is true only when the player's gold is below
                        // VIPHelper.ReliefLimit; the other locked cases always pass false.
                        case E_Bet_State.GoldNoEnough:
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit); //玩家金币小于救济金条件，自动购买弹窗补救礼包
                            param.SetState(param.Idle_State);
                            break;
                        default:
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
            /// Sets isAutoStart so FinishState loops back to AutoStart, then prepares the round and
            /// starts the auto spin through the main component.
            /// </summary>
            public void Run()
            {
                main.isAutoStart = true;
                MusicSoundComponent.Instance.PlaySound("sound_stpr_auto_spin", Time.timeScale);
                param.ReadyStart(main);
                main.AutoGameBeginCallBack();
            }
        }

        /// <summary>
        /// Works out the result of the finished spin, waits 100 ms, enables stop, and routes to
        /// SettleNormal when any winning card types exist, or to SettleMultiple otherwise.
        /// </summary>
        public class ScrollFinishState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            private FUIStarLightPrincessMainComponent Main;

            private SlotsStarLightPrincessMainFSMComponent param;
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                Main = param.Main;
                this.param = param;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                param.Slots_Result = SlotsHelperComponent.Instance.Calculate(Main.CurrentAllResult);
                await SlotsHelper.WaitUntilCancel(100);
                Main.OpenStop();
                // The no-win tip shows only for manual base-game spins with Gold at 0 or less and
                // no more than 3 scatters.
                if (Main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame && param.Slots_Result.Scatter.Count <= 3 && !Main.isAutoStart)
                {
                    Main.SetTipText(E_Slots_TipState.AutoNoWin);
                } 

                // A non-empty card list means another cascade step, so SettleNormal runs again
                // before the multiplier settle.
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
        /// During a replay it only finishes playback and returns, so no gold is added and no state
        /// follows. Otherwise it adds the round's ScoreWin to the player's gold, acknowledges the
        /// award and chooses the next state.
        /// </summary>
        public class FinishState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            private SlotsStarLightPrincessMainFSMComponent param;
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                var gamePlayBackComponent = Game.Scene.GetComponent<SlotsGamePlayBackComponent>();
                if (gamePlayBackComponent != null)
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
                // Integer division by 100; Multiple 15000 gives 150, which reaches the base-game
                // threshold of 100 but not the free-game threshold of 200.
                long multiple = param.Main.SlotsInfo.Multiple / 100;
                if (multiple >= (param.Main.E_CurrentSettle_Type == E_Settle_Type.FreeGame ? 200 : 100)) 
                {
                    Game.EventSystem.Run("Show_GoodEvaluate");
                }
                
                if (param.Main.isReconnectFreeGame)
                {
                    param.Main.isReconnectFreeGame = false;
                    param.Main.ResetYaFen();
                }

                // Auto play continues only while both the flag and the AI are active; otherwise
                // the round ends in Idle and the 10-second music stop starts.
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
        /// One cascade step. It shows and pays the winning cells, removes them from the result,
        /// waits about 2.2 seconds, then drops and refills the reels. It sets no next state itself.
        /// </summary>
        public class SettleNormalState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            private SlotsStarLightPrincessMainFSMComponent param;
            private FUIStarLightPrincessMainComponent Main;

            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                this.param = param;
                Main = param.Main;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                MusicSoundComponent.Instance.PlaySound("sound_stpr_item_win", Time.timeScale);
                // EndIndex is derived from the indexes being removed in this step.
                Main.EndIndex = SlotsHelperComponent.Instance.GetEndIndex(param.Slots_Result.resultIndex_Dic);
                Main.SlotsScrollComponent.PlayWin(param.Slots_Result.resultIndex_Dic);
                Main.WinComponent.PlayWinKaung(param.Slots_Result.resultIndex_Dic);
                Main.WinComponent.PlayWinGold(param.Slots_Result.result_Dic, param.Slots_Result.result_WinRate_Dic, Main.YaFen);
                Main.RecordComponent.Play(SlotsHelperComponent.Instance.GetRecordInfo(param.Slots_Result.result_CountDic, Main.YaFen));
                PlayWin();
                // The multiple count is taken before and after RefreshResult; only a rise triggers
                // the princess multiple animation.
                int currentMutipleCount = SlotsHelperComponent.Instance.GetCurrentMultipleCount(param.Main.CurrentAllResult); //转换之前的Multiple数量
                RefreshResult();
                int currentMutipleCountAfter = SlotsHelperComponent.Instance.GetCurrentMultipleCount(param.Main.CurrentAllResult); //转换之后的Multiple数量
                await SlotsHelper.WaitUntilCancel(1600);
                // The sound uses the count before the increment, so the first cascade plays
                // boom_0.
                MusicSoundComponent.Instance.PlayCanStopSound($"sound_stpr_item_boom_{param.HaveRemoveTimes}", 1f);
                if (param.HaveRemoveTimes < 5)
                {
                    param.HaveRemoveTimes++;
                }
                await SlotsHelper.WaitUntilCancel(600);
                if (currentMutipleCountAfter > currentMutipleCount)
                {
                    Main.CharacterComponent.SetState(E_Princess_State.Idle_Multiple); 
                }
                MusicSoundComponent.Instance.PlayCanStopSound("sound_stpr_win_drop", 1f);
                Main.SlotsScrollComponent.Drop();
                Main.SlotsScrollComponent.Fill();
            }

            /// <summary>
            /// Sums result.Value*YaFen/100 for each entry, truncating each term, then caps the
            /// total so ScoreWin cannot pass YaFen*5000. With YaFen 100, rates 150 and 50 and
            /// ScoreWin 499900, the sum is 200, which would give 500100, so winGold becomes 100.
            /// </summary>
            private void PlayWin()
            {
                long winGold = 0;
                foreach (var result in param.Slots_Result.result_WinRate_Dic)
                {
                    winGold += (result.Value * Main.YaFen / 100);
                }

                //越界检测
                if (winGold + Main.ScoreWin >= Main.YaFen * 5000)
                {
                    winGold = Main.YaFen * 5000 - Main.ScoreWin;
                }
                
                Main.CurrentWinGold += winGold;
                Main.TopInfoComponent.PlayWin(winGold);
                AddGold(winGold);
            }

            /// <summary>
            /// Same count-up as the outer AddGold but without completing AddScoreTcs, so nothing
            /// waits on it.
            /// </summary>
            private void AddGold(long winGold)
            {
                if (param.IsInFreeGame)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_stpr_free_addScore", Time.timeScale);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_stpr_normal_addScore", Time.timeScale);
                }
                
                double score = Main.ScoreWin;
                double final = Main.ScoreWin + winGold;
                DOTween.To(() => { return score; }, value => { Main.ScoreWin = (long)value; }, final, 0.6f).SetEase(Ease.Linear)
                    .onComplete = () =>
                        {
                            Main.ScoreWin = (long)final;
                        };
            }

            /// <summary>
            /// The order matters: winning indexes are removed from AllResult first, then the
            /// visible list and the flat result are rebuilt from it. ScrollFinish and the next
            /// multiple count read CurrentAllResult.
            /// </summary>
            private void RefreshResult()
            {
                Main.AllResult = SlotsHelperComponent.Instance.GetAllResult(Main.AllResult, param.Slots_Result.resultIndex_Dic);
                Main.CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(Main.AllResult);
                Main.CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(Main.CurrentResult);
            }
        }

        /// <summary>
        /// Final settle of a spin. When multipliers exist and Gold exceeds the scatter award, it
        /// flies multipliers, applies the cap and counts up the rest; otherwise it pays only the
        /// scatter award. Big wins and scatters are shown in both cases before the next state is
        /// chosen.
        /// </summary>
        public class SettleMultipleState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            private SlotsStarLightPrincessMainFSMComponent param;
            private FUIStarLightPrincessMainComponent Main;

            /// <summary>
            /// Sum of multipliers flown in this settle, including the carried free-game rate. Each
            /// FlyRate adds to it after 1200 ms, and the loop waits 800 ms per item plus 800 ms
            /// more, so the last one lands first.
            /// </summary>
            private int totalRate;

            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                this.param = param;
                Main = param.Main;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                // Integer division; Multiple 1850 gives 18, which is a big win (15 or more) of
                // type 18/15 = 1.
                int Multiple = param.Main.SlotsInfo.Multiple / 100;

                // Gold - ScatterRate*YaFen > 0 means part of the win lies beyond the scatter
                // award, so there is something for the multipliers to scale.
                if (param.Slots_Result.Multiple.Count > 0 && Main.SlotsInfo.Gold - param.Slots_Result.ScatterRate * Main.YaFen > 0)
                {
                    Main.TopInfoComponent.InitRate();
                    totalRate = 0;
                    // The multiplier carried from earlier free spins flies in first and seeds
                    // totalRate.
                    if (param.IsInFreeGame && param.FreeGameTotalRate > 0)
                    {
                        Main.TopInfoComponent.FlyTotalRate(Main.Free_InfoComponent.FlyRate(), param.FreeGameTotalRate);
                        MusicSoundComponent.Instance.PlaySound("sound_stpr_rate_win", Time.timeScale);
                        await SlotsHelper.WaitUntilCancel(600);
                        Main.TopInfoComponent.AddRate(param.FreeGameTotalRate);
                        totalRate += param.FreeGameTotalRate;
                        await SlotsHelper.WaitUntilCancel(300);
                    }
                    for (int i = 0; i < param.Slots_Result.Multiple.Count; i++)
                    {
                        FlyRate(param.Slots_Result.Multiple[i]).Coroutine();
                        await SlotsHelper.WaitUntilCancel(800);
                    }
                    // The cap check below adds ScoreWin - CurrentWinGold (the score before this
                    // spin's line wins) to Gold. With YaFen 100, ScoreWin 300000, CurrentWinGold
                    // 20000 and Gold 250000, the sum of 530000 passes the cap of 500000, so 220000
                    // is shown as the remaining room.
                    await SlotsHelper.WaitUntilCancel(800);
                    //越界检测
                    if (Main.ScoreWin - Main.CurrentWinGold + Main.SlotsInfo.Gold >= Main.YaFen * 5000)
                    {
                        //输出处理
                        Main.TopInfoComponent.PlayRateOver(Main.YaFen * 5000 - Main.ScoreWin + Main.CurrentWinGold);
                    }
                    else
                    {
                        Main.TopInfoComponent.PlayRateOver(0);
                    }
                    await SlotsHelper.WaitUntilCancel(200);
                    if (param.IsInFreeGame)
                    {
                        // The net effect is FreeGameTotalRate = totalRate, which already includes
                        // the carried value.
                        param.FreeGameTotalRate += totalRate - param.FreeGameTotalRate;
                        Main.Free_InfoComponent.RefreshRate(param.FreeGameTotalRate);
                    }
                    await SlotsHelper.WaitUntilCancel(300);
                    // When the cap is reached, only the room left below YaFen*5000 is counted up.
                    // In a free game this ends the session by showing the win view and returns
                    // without setting a state.
                    if (Main.ScoreWin - Main.CurrentWinGold + Main.SlotsInfo.Gold >= Main.YaFen * 5000)
                    {
                        Game.Scene.GetComponent<FUIStarLightPrincess_BigWinComponent>()?.SetData(Main.YaFen * 5000 - Main.ScoreWin, Multiple);
                        param.BigWinTcs = new ETTaskCompletionSource();
                        // The big-win type is Multiple/15 capped at 4, which also sets the
                        // count-up time through AddGoldForBigWin.
                        param.AddGoldForBigWin(Main.YaFen * 5000 - Main.ScoreWin, (E_BigWinType)(Multiple / 15 > 4 ? 4 : Multiple / 15));
                        await param.BigWinTcs.Task;
                        if (param.IsInFreeGame)
                        {
                            param.Main.SetBuyFreeState(false);
                            Game.Scene.GetComponent<FUIStarLightPrincess_FreeGameWinComponent>().ShowView(Main.YaFen * 5000, param.FreeGameUseNum);
                            return;
                        }
                    }
                    else
                    {
                        // A retrigger needs more than 3 scatters in the base game or more than 2
                        // in free games; the music is stopped first so the scatter sound plays
                        // alone.
                        if (param.Slots_Result.Scatter.Count > 3 || (param.IsInFreeGame && param.Slots_Result.Scatter.Count > 2))
                        {
                            param.cancellationToken_Sound?.Cancel();
                            MusicSoundComponent.Instance.StopGameMusic();
                            param.E_Sound_State = E_StarLightPrincess_Sound.None;
                            MusicSoundComponent.Instance.SetMusicVolume(1f);
                            MusicSoundComponent.Instance.PlayCanStopSound("sound_stpr_scatterWin", 1);
                            Main.SlotsScrollComponent.PlayPrincessWin(param.Slots_Result.Scatter);
                            await SlotsHelper.WaitUntilCancel(3000);
                        }
                        //检测是否达到大奖
                        if (Multiple >= 15)
                        {
                            param.cancellationToken_Sound?.Cancel();
                            MusicSoundComponent.Instance.StopGameMusic();
                            param.E_Sound_State = E_StarLightPrincess_Sound.None;
                            MusicSoundComponent.Instance.SetMusicVolume(1f);
                            Game.Scene.GetComponent<FUIStarLightPrincess_BigWinComponent>()?.SetData(Main.SlotsInfo.Gold, Multiple);
                            param.BigWinTcs = new ETTaskCompletionSource();
                            // Counts up only the part not yet shown: total Gold minus line wins
                            // already added (the scatter award is not added apart on this path).
                            param.AddGoldForBigWin(Main.SlotsInfo.Gold - Main.CurrentWinGold, (E_BigWinType)(Multiple / 15 > 4 ? 4 : Multiple / 15));
                            await param.BigWinTcs.Task;
                            if (param.IsInFreeGame)
                            {
                                MusicSoundComponent.Instance.PlayMusic("bg_stpr_freeGame");
                            }
                            else
                            {
                                MusicSoundComponent.Instance.PlayMusic("bg_stpr_mainGame");
                            }
                        }
                        else
                        {
                            // Below the big-win level, the rest of Gold is counted up over 0.6
                            // seconds, and the settle continues only after AddGold completes
                            // AddScoreTcs.
                            param.AddScoreTcs = new ETTaskCompletionSource();
                            param.AddGold(Main.SlotsInfo.Gold - Main.CurrentWinGold);
                            await param.AddScoreTcs.Task;
                        }
                    }
                }
                else
                {
                    // No multiplier payout here; with more than 3 scatters, the scatter award of
                    // ScatterRate*YaFen is added directly.
                    if (param.Slots_Result.Scatter.Count > 3)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        MusicSoundComponent.Instance.StopGameMusic();
                        param.E_Sound_State = E_StarLightPrincess_Sound.None;
                        MusicSoundComponent.Instance.SetMusicVolume(1f);
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_stpr_scatterWin", 1);
                        Main.SlotsScrollComponent.PlayPrincessWin(param.Slots_Result.Scatter);
                        Main.SetTipText(E_Slots_TipState.Win);
                        AddScoreForScatter(param.Slots_Result.ScatterRate);
                        await SlotsHelper.WaitUntilCancel(3000);
                    }

                    //检测是否达到大奖
                    if (Multiple >= 15)
                    {
                        // On this path the big win is only displayed; no count-up is started
                        // before waiting on BigWinTcs.
                        param.cancellationToken_Sound?.Cancel();
                        MusicSoundComponent.Instance.StopGameMusic();
                        param.E_Sound_State = E_StarLightPrincess_Sound.None;
                        MusicSoundComponent.Instance.SetMusicVolume(1f);
                        Game.Scene.GetComponent<FUIStarLightPrincess_BigWinComponent>()?.SetData(Main.SlotsInfo.Gold, Multiple);
                        param.BigWinTcs = new ETTaskCompletionSource();
                        await param.BigWinTcs.Task;
                        if (param.IsInFreeGame)
                        {
                            MusicSoundComponent.Instance.PlayMusic("bg_stpr_freeGame");
                        }
                        else
                        {
                            MusicSoundComponent.Instance.PlayMusic("bg_stpr_mainGame");
                        }
                    }
                    
                    // In free games exactly 3 scatters play the scatter animation without adding
                    // score; the branch below then routes them to a retrigger.
                    if (param.IsInFreeGame && param.Slots_Result.Scatter.Count == 3)
                    {
                        param.cancellationToken_Sound?.Cancel();
                        MusicSoundComponent.Instance.StopGameMusic();
                        param.E_Sound_State = E_StarLightPrincess_Sound.None;
                        MusicSoundComponent.Instance.SetMusicVolume(1f);
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_stpr_scatterWin", 1);
                        Main.SlotsScrollComponent.PlayPrincessWin(param.Slots_Result.Scatter);
                        await SlotsHelper.WaitUntilCancel(3000);
                    }
                }

                // The scatter rule picks a retrigger tip; otherwise a free spin just ends its
                // spin, and a base spin finishes the round.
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
            /// Adds rate*YaFen over 0.6 seconds, so rate 3 with YaFen 100 adds 300.
            /// </summary>
            private void AddScoreForScatter(long rate)
            {
                if (param.IsInFreeGame)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_stpr_free_addScore", Time.timeScale);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_stpr_normal_addScore", Time.timeScale);
                }
                double score = param.Main.ScoreWin;
                double final = score + Main.YaFen * rate;
                DOTween.To(() => { return score; }, value => { param.Main.ScoreWin = (long)value; }, final, 0.6f).SetEase(Ease.Linear)
                    .onComplete = () =>
                        {
                            param.Main.ScoreWin = (long)final;
                        };
            }

            /// <summary>
            /// Plays the multiplier on its reel cell, flies it to the top after 700 ms, and 500 ms
            /// later adds its rate to totalRate and the top display.
            /// </summary>
            private async ETVoid FlyRate(Slots_CardMultiple multipleInfo)
            {
                Main.SlotsScrollComponent.PlayFlyRate(multipleInfo.Index);
                MusicSoundComponent.Instance.PlaySound("sound_stpr_rate_win", Time.timeScale);
                await SlotsHelper.WaitUntilCancel(700);
                Main.TopInfoComponent.FlyRate(
                    Main.SlotsScrollComponent.FlyRate(multipleInfo.Index), multipleInfo.Rate);
                await SlotsHelper.WaitUntilCancel(500);
                totalRate += multipleInfo.Rate;
                Main.TopInfoComponent.AddRate(multipleInfo.Rate);
            }
        }

        /// <summary>
        /// In a free game a retrigger adds 5 spins and refreshes the remaining count; otherwise it
        /// grants 15 spins with none used and tells the AI a special game started. The add view
        /// gets the retrigger flag, and no state is set here.
        /// </summary>
        public class FreeGameTipState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                if (param.IsInFreeGame)
                {
                    param.TotalFreeGameCount += 5;
                    param.Main.Free_InfoComponent.RefreshTimes(param.TotalFreeGameCount - param.FreeGameUseNum);
                    Game.Scene.GetComponent<FUIStarLightPrincess_FreeGameAddComponent>().ShowView(true);
                }
                else
                {
                    param.Main.Ai_Component.UpdateSpeicalGame();
                    param.TotalFreeGameCount = 15;
                    param.FreeGameUseNum = 0;
                    param.Main.Free_InfoComponent.Init(15, 0);
                    Game.Scene.GetComponent<FUIStarLightPrincess_FreeGameAddComponent>().ShowView(false);
                }
            }
        }

        /// <summary>
        /// On first entry it marks the free game and starts the spin loop. On re-entry after a
        /// retrigger it only refreshes the counter and completes FreeGameTcs so the running loop
        /// goes on.
        /// </summary>
        public class FreeGameState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            private SlotsStarLightPrincessMainFSMComponent param;
            private FUIStarLightPrincessMainComponent main;
            private int UsedNum;
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                this.param = param;
                main = param.Main;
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
                // The bound is read again on each pass, so a retrigger from 15 to 20 during spin
                // 10 lets the same loop run to 20.
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    main.EndIndex = 5; 
                    param.HaveRemoveTimes = 0;
                    main.SlotsScrollComponent.InitToken();
                    MusicSoundComponent.Instance.PlaySound("sound_stpr_auto_spin", Time.timeScale);
                    main.RecordComponent.MoveDown();
                    main.TopInfoComponent.PlayNormal();
                    main.CurrentWinGold = 0;
                    main.SlotsScrollComponent.Remove().Coroutine();
                    Slots_StarLightPrincess_Helper.RequestFreeGameInfo().Coroutine();
                    param.FreeGameUseNum++;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.Main.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    param.Main.Free_InfoComponent.RefreshTimes(param.TotalFreeGameCount - param.FreeGameUseNum);
                    // A fresh source for each spin; FreeGameScrollFinishState or a retrigger
                    // re-entry completes it.
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }
                // Reached after the last granted spin; the win view gets the total ScoreWin and
                // the number of spins used.
                param.Main.SetBuyFreeState(false);
                Game.Scene.GetComponent<FUIStarLightPrincess_FreeGameWinComponent>().ShowView(main.ScoreWin, param.FreeGameUseNum);
            }
        }

        /// <summary>
        /// Ends the current free spin by releasing FreeGameState's loop.
        /// </summary>
        public class FreeGameScrollFinishState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                param.FreeGameTcs.TrySetResult();
            }
        }

        /// <summary>
        /// Clears the free-game counters and mode UI, restores the auto begin control when the AI
        /// is still running, then finishes the round.
        /// </summary>
        public class FreeGameFinishState : IState<SlotsStarLightPrincessMainFSMComponent>
        {
            public override void Enter(SlotsStarLightPrincessMainFSMComponent param)
            {
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.FreeGameTotalRate = 0;

                param.Main.Main.State.selectedIndex = 0;                
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }
                param.SetState(param.Finish_State);
            }
        }
        #endregion
        
        /// <summary>
        /// The IsDisposed guard makes a second Dispose do nothing; cancelling the token stops a
        /// pending delayed music stop from acting after disposal.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            cancellationToken_Sound?.Cancel();
            cancellationToken_Sound = null;
        }
    }
}
