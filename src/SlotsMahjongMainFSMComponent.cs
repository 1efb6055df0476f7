/*
 * Runs one spin cycle of the mahjong slot as a state machine owned by the main component. Awake
 * stores the main component and enters Idle. Each state's Enter does its work and then hands off
 * through SetState, often after awaited delays. A spin passes through Start or AutoStart;
 * ScrollFinish evaluates each cascade, Settle pays it and calls Drop and Fill, and Finish pays out
 * and returns to Idle or AutoStart. Free games loop inside FreeGameState, which waits on
 * FreeGameTcs between spins. Counters such as TotalWinRate and CurrentMultipleIndex are shared by
 * all states.
 */
using ETModel;
using System.Collections.Generic;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class SlotsMahjongMainFSMComponentAwakeSystem : AwakeSystem<SlotsMahjongMainFSMComponent, FUIMahjong_MainComponent>
    {
        public override void Awake(SlotsMahjongMainFSMComponent self, FUIMahjong_MainComponent a)
        {
            self.Awake(a);
        }
    }

    public class SlotsMahjongMainFSMComponent : Component
    {
        /// <summary>
        /// SetState passes this component to the state's Enter and Exit as param.
        /// </summary>
        FSM<SlotsMahjongMainFSMComponent> fsm = new FSM<SlotsMahjongMainFSMComponent>();
        
        /// <summary>
        /// Each state is created once and reused, so fields a state caches (param, main) remain
        /// from its previous entry.
        /// </summary>
        public IdleState Idle_State = new IdleState();
        public StartState Start_State = new StartState();
        public AutoStartState AutoStart_State = new AutoStartState();
        public ScrollFinishState ScrollFinsh_State = new ScrollFinishState();
        public SettleState SettleNormal_State = new SettleState();
        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();
        public FreeGameState FreeGame_State = new FreeGameState();
        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public FinishState Finish_State = new FinishState();
        public GamePlayBackFinishedState GamePlayBackFinished_State = new GamePlayBackFinishedState();

        public FUIMahjong_MainComponent Main;
        /// <summary>
        /// True from the first FreeGameState entry until FreeGameFinish or playback finish resets
        /// it.
        /// </summary>
        public bool IsInFreeGame;
        /// <summary>
        /// FreeGameUseNum counts free spins already started; TotalFreeGameCount is the number of
        /// free spins awarded, including retriggers.
        /// </summary>
        public int FreeGameUseNum;
        public int TotalFreeGameCount;
        /// <summary>
        /// Index of the cascade multiplier, from 0 to 3. It is reset per spin and advanced by
        /// Settle.
        /// </summary>
        public int CurrentMultipleIndex;
        /// <summary>
        /// Sum of win rates over all cascades of the current spin or free spin.
        /// </summary>
        public int TotalWinRate;
        public int ScatterCount;
        public SlotsMahjongResult Slots_Result;

        /// <summary>
        /// FreeGameState awaits FreeGameTcs for each free spin. FreeGameScrollFinishState, or
        /// re-entering FreeGameState during a free game, completes it.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;
        /// <summary>
        /// ScrollFinish awaits BigWinTcs while the big-win view is shown.
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;
        /// <summary>
        /// False only while in Idle; the auto-play handler refuses clicks while it is true.
        /// </summary>
        public bool isRunState = false;

        public class GamePlayBackFinishedState : IState<SlotsMahjongMainFSMComponent>
        {
            /// <summary>
            /// Clears free-game progress and returns the view to the normal layout and begin
            /// button. It does not move to another state.
            /// </summary>
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.TotalWinRate = 0;
                param.Main.Main.State.selectedIndex = 0;
                param.Main.SetBeginControl(E_Slots_BeginState.Begin);
            }
        }

        public class IdleState : IState<SlotsMahjongMainFSMComponent>
        {
            /// <summary>
            /// Idle unlocks the in-game tool and clears the auto flag. Leaving Idle sets isRunState
            /// and locks the tool again.
            /// </summary>
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                param.Main.ReadyBegin();
                param.Main.isAutoStart = false;
                param.isRunState = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            public override void Exit(SlotsMahjongMainFSMComponent param)
            {
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
        }

        public class StartState : IState<SlotsMahjongMainFSMComponent>
        {
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                param.ReadyStart(param.Main);
            }
        }
        public class AutoStartState : IState<SlotsMahjongMainFSMComponent>
        {
            FUIMahjong_MainComponent main;
            SlotsMahjongMainFSMComponent param;
            /// <summary>
            /// When Ai_Component.Play() returns false, auto play stops and the machine goes back to
            /// Idle. Otherwise the bet state decides whether the spin starts.
            /// </summary>
            public override void Enter(SlotsMahjongMainFSMComponent param)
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
                        // Locked bets show popups, stop auto play and go back to Idle.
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
                            // The popup's flag says whether total gold is below
                            // VIPHelper.ReliefLimit.
                            Game.EventSystem.Run("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
                            param.SetState(param.Idle_State);
                            break;
                    }


                }
                else
                {
                    param.Main.Ai_Component.StopAi();
                    param.SetState(param.Idle_State);
                }
            }

            public void Run()
            {
                // isAutoStart is set before ReadyStart, so Finish can later tell that this is an
                // auto spin and continue it.
                main.isAutoStart = true;
                param.ReadyStart(main);
                main.AutoGameBeginCallBack();
            }
        }

        public class ScrollFinishState : IState<SlotsMahjongMainFSMComponent>
        {
            FUIMahjong_MainComponent Main;
            SlotsMahjongMainFSMComponent param;
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                Main = param.Main;
                this.param = param;
                Run().Coroutine();
            }

            async ETVoid Run()
            {
                 
                // Evaluates the current grid. The scatter count is copied out for
                // FreeGameTipState.
                param.Slots_Result = Slots_Mahjong_Helper.Calculate(Main.CurrentResult);
                param.ScatterCount = param.Slots_Result.ScatterCount;
                await SlotsHelper.WaitUntilCancel(100);
                Main.OpenStop();
                // Adds up across cascades; ReadyStart and each free spin reset it to 0.
                param.TotalWinRate += param.Slots_Result.TotalWinRate;
                // The AutoNoWin tip is shown only when nothing has been won yet, outside the free
                // game, with fewer than 3 scatters, and on a manual spin.
                if (param.TotalWinRate <= 0 && !param.IsInFreeGame && param.Slots_Result.ScatterCount < 3 && !Main.isAutoStart)
                {
                    Main.SetTipText(E_Slots_TipState.AutoNoWin);
                }
                if (param.TotalWinRate > 0)
                {
                    Main.SetTipText(E_Slots_TipState.Win);
                }
                // A winning cascade goes to Settle. Otherwise the chain of cascades has ended, and
                // the code below handles big wins, scatters and the exit.
                if (param.Slots_Result.TotalWinRate > 0)
                {
                    param.SetState(param.SettleNormal_State);
                }
                else
                {
                    // Win expressed as a multiple of the bet. For example, CurrentWinGold 3000
                    // with YaFen 100 gives 30. Zero or negative winnings give 0.
                    long currentScore = param.Main.CurrentWinGold > 0 ? param.Main.CurrentWinGold / Main.YaFen : 0;
                    // During a free game, reaching the 5000×bet cap ends the free game early. An
                    // optional big win is shown, then the free-game win view, and the method
                    // returns without a state change.
                    if (Main.ScoreWin >= Main.YaFen * 5000 && param.IsInFreeGame)
                    {
                        if (currentScore >= 15)
                        { 
                            param.BigWinTcs = new ETTaskCompletionSource();
                            Game.Scene.GetComponent<FUIMahjong_BigWinComponent>().SetData(Main.ScoreWin, (int)currentScore);
                            await param.BigWinTcs.Task; 
                        }
                        Game.Scene.GetComponent<FUIMahjong_FreeGameWinComponent>().ShowView(Main.ScoreWin, param.FreeGameUseNum); 
                        return;
                    }
                    // A big win needs at least 15× the bet. In a free game the view shows this
                    // free spin's CurrentWinGold; otherwise it shows ScoreWin. After the popup,
                    // the matching background music is restored.
                    if (currentScore >= 15)
                    {
                        param.BigWinTcs = new ETTaskCompletionSource();
                        if (param.IsInFreeGame)
                        {
                            Game.Scene.GetComponent<FUIMahjong_BigWinComponent>().SetData(param.Main.CurrentWinGold, (int)currentScore);
                        }
                        else
                        {
                            Game.Scene.GetComponent<FUIMahjong_BigWinComponent>().SetData(Main.ScoreWin, (int)currentScore);
                        }
                         
                        await param.BigWinTcs.Task;
                        if (param.IsInFreeGame)
                        {
                            MusicSoundComponent.Instance.PlayMusic("bg_mahjong_free_game");
                        }
                        else
                        {
                            MusicSoundComponent.Instance.PlayMusic("bg_mahjong_main_game");
                        }
                    }
                    // Three or more scatters are highlighted for 1.5 s and then award free spins.
                    // In a free game, other results release the next free spin after 300 ms; in
                    // the normal game they go to Finish.
                    if (param.Slots_Result.ScatterCount >= 3)
                    {
                        param.Main.SlotsScrollComponent.PlayScatterWin(param.Slots_Result.Scatter_Dic);
                        param.Main.WinComponent.PlayScatterWin(param.Slots_Result.Scatter_Dic);
                        MusicSoundComponent.Instance.PlaySound("sound_mahjong_scatterWin");
                        await SlotsHelper.WaitUntilCancel(1500);
                        param.SetState(param.FreeGameTip_State);
                    }
                    else if (param.IsInFreeGame)
                    {
                        await SlotsHelper.WaitUntilCancel(300);
                        param.SetState(param.FreeGameScrollFinish_State);
                    }
                    else
                    {
                        param.SetState(param.Finish_State);
                    }
                }
            }
        }

        public class FinishState : IState<SlotsMahjongMainFSMComponent>
        {
            SlotsMahjongMainFSMComponent param;
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                // In playback mode this state only notifies the playback view. No gold is added
                // and the state does not change.
                if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
                {
                    Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();
                    return;
                }
                this.param = param;
                param.Main.AddGold(param.Main.ScoreWin);
                Run().Coroutine();
            }

            async ETVoid Run()
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticeId);
                // For example, ScoreWin 10000 at YaFen 100 gives exactly 100, so the evaluation
                // prompt is shown.
                if (param.Main.ScoreWin / param.Main.YaFen >= 100)
                {
                    Game.EventSystem.Run("Show_GoodEvaluate");
                }
                // After a reconnected free game, the bet is reset once and the flag is cleared.
                if (param.Main.isReconnectFreeGame)
                {
                    param.Main.isReconnectFreeGame = false;
                    param.Main.ResetYaFen();
                }
                // Auto play continues only when the spin was started automatically and the AI is
                // still running.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    await SlotsHelper.WaitUntilCancel(300);
                    param.SetState(param.AutoStart_State);
                }
                else
                {
                    param.SetState(param.Idle_State);
                }
            }
        }

        public class SettleState : IState<SlotsMahjongMainFSMComponent>
        {
            SlotsMahjongMainFSMComponent param;
            FUIMahjong_MainComponent Main;
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                this.param = param;
                Main = param.Main;
                Run().Coroutine();
            }

            /// <summary>
            /// PlaySound runs alongside the rest of this method. The score uses the multiplier at
            /// the current index, and the index is advanced only after 1400 ms, so a cascade at
            /// index 0 pays the index-0 multiple. The index stops at 3. The grid is then rebuilt
            /// from the winning positions, and after 1000 ms Drop and Fill refill it.
            /// </summary>
            async ETVoid Run()
            {
                PlaySound().Coroutine();
                Main.EndIndex = Slots_Mahjong_Helper.GetEndIndex(Main.CurrentResult, param.Slots_Result.resultIndex_Dic);
                Main.SlotsScrollComponent.PlayWin(param.Slots_Result.resultIndex_Dic);
                Main.WinComponent.PlayWin(param.Slots_Result.resultIndex_Dic, Main.CurrentResult);
                Main.TopComponent.HighLight(param.IsInFreeGame);
                AddScore(param.Slots_Result.TotalWinRate,Slots_Mahjong_Helper.GetMultiple(param.IsInFreeGame, param.CurrentMultipleIndex));
                await SlotsHelper.WaitUntilCancel(1400);
                if (param.CurrentMultipleIndex < 3)
                {
                    param.CurrentMultipleIndex++;
                }
                Main.TopComponent.LevelUp(param.CurrentMultipleIndex, param.IsInFreeGame);
                RefreshResult();
                await SlotsHelper.WaitUntilCancel(1000);
                Main.SlotsScrollComponent.Drop();
                Main.SlotsScrollComponent.Fill();
            }

            private async ETVoid PlaySound()
            {
                // More than two winning entries play one combined sound. Two entries play the
                // second entry's sound, then the first's 500 ms later. One entry plays its own
                // sound.
                if (param.Slots_Result.result_list.Count > 2)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_itemWin_all");
                    await SlotsHelper.WaitUntilCancel(500);

                }
                else if (param.Slots_Result.result_list.Count > 1)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_itemWin_" + param.Slots_Result.result_list[1].ToString());
                    await SlotsHelper.WaitUntilCancel(500);
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_itemWin_" + param.Slots_Result.result_list[0].ToString());
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_itemWin_" + param.Slots_Result.result_list[0].ToString());
                    await SlotsHelper.WaitUntilCancel(500);
                }
            }

            /// <summary>
            /// result = YaFen × totalRate / 100 × multiple, using integer division. For example,
            /// YaFen 100, rate 150 and multiple 2 give 15000 / 100 × 2 = 300. The total is capped
            /// at 5000×YaFen: with ScoreWin 499,900 the result is cut to 100. At the cap the result
            /// is 0 and nothing plays.
            /// </summary>
            private void AddScore(long totalRate,long multiple)
            {
                long result = Main.YaFen * totalRate / 100 * multiple;
                if (Main.ScoreWin + result >= Main.YaFen * 5000)
                {
                    result = Main.YaFen * 5000 - Main.ScoreWin;
                }
                if (result > 0)
                {
                    if (param.IsInFreeGame)
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_mahjong_free_addGold");
                    }
                    else
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_mahjong_normal_addGold");
                    }
                    // CurrentWinGold rises at once, while ScoreWin counts up linearly over 0.6 s.
                    // onComplete sets the exact final value, because the tween's cast to long
                    // truncates.
                    Main.CurrentWinGold+= result;
                    var score = (double)Main.ScoreWin;
                    var final = (double)(Main.ScoreWin + result);
                    DOTween.To(() => score, value =>
                    {
                        Main.ScoreWin = (long)value;
                    }, final, 0.6f)
                    .SetEase(Ease.Linear).onComplete = () =>
                    {
                        Main.ScoreWin = (long)final;
                        if (param.IsInFreeGame)
                        {
                            MusicSoundComponent.Instance.PlaySound("sound_mahjong_free_addGoldStop");
                        }
                        else
                        {
                            MusicSoundComponent.Instance.PlaySound("sound_mahjong_normal_addGoldStop");
                        }
                    };
                }
            }

            private void RefreshResult()
            {
                // AllResult is updated from the winning positions, and CurrentResult is derived
                // from it for the next evaluation.
                Main.AllResult = Slots_Mahjong_Helper.GetAllResult(Main.AllResult, param.Slots_Result.resultIndex_Dic); 
                Main.CurrentResult = Slots_Mahjong_Helper.GetCurrentList(Main.AllResult);
            }
        }

        public class FreeGameTipState : IState<SlotsMahjongMainFSMComponent>
        {
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {

                // A retrigger during a free game adds spins and shows the add-again popup.
                // Otherwise the free game is set up and the transition plays. Neither branch
                // changes state here.
                if (param.IsInFreeGame)
                {
                    param.TotalFreeGameCount += Slots_Mahjong_Helper.GetFreeCount(param.ScatterCount);
                    Game.Scene.GetComponent<FUIMahjong_FreeGameAddAgainComponent>().ShowView(param.ScatterCount);
                }
                else
                {
                    param.Main.Ai_Component.UpdateSpeicalGame();
                    param.TotalFreeGameCount = Slots_Mahjong_Helper.GetFreeCount(param.ScatterCount);
                    param.FreeGameUseNum = 0;
                    Game.Scene.GetComponent<FUIMahjong_TransitionComponent>().ShowView(true, param.ScatterCount);
                }
            }
        }

        public class FreeGameState : IState<SlotsMahjongMainFSMComponent>
        {
            SlotsMahjongMainFSMComponent param;
            FUIMahjong_MainComponent main;
            int UsedNum;
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                // Re-entering during a free game refreshes the remaining/total label and releases
                // the waiting loop. First entry sets IsInFreeGame and starts the loop.
                if (param.IsInFreeGame)
                {
                    UsedNum = param.FreeGameUseNum;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", param.TotalFreeGameCount - param.FreeGameUseNum, param.TotalFreeGameCount);
                    param.FreeGameTcs.TrySetResult();
                }
                else
                {
                    param.IsInFreeGame = true;
                    Run().Coroutine();
                }
            }

            async ETVoid Run()
            {
                main.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", param.TotalFreeGameCount - param.FreeGameUseNum, param.TotalFreeGameCount);
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                UsedNum = param.FreeGameUseNum;
                // TotalFreeGameCount is read again on each pass, so retriggers extend the loop.
                // For example, with 10 awarded and 4 used, adding 5 makes the loop run to 15.
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    // Resets the per-free-spin values the same way ReadyStart does for a normal
                    // spin.
                    main.EndIndex = 4;
                    param.CurrentMultipleIndex = 0;
                    main.CurrentWinGold = 0;
                    param.TotalWinRate = 0;
                    main.TopComponent.Reset(true);
                    main.SlotsScrollComponent.Remove().Coroutine();
                    Slots_Mahjong_Helper.RequestFreeGameInfo().Coroutine();
                    param.FreeGameUseNum++;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    main.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", param.TotalFreeGameCount - param.FreeGameUseNum, param.TotalFreeGameCount);
                    // A new source is created for each spin; the loop waits here until that spin's
                    // cascades finish.
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }
                // Once all spins are used, the free-game win view shows the total.
                Game.Scene.GetComponent<FUIMahjong_FreeGameWinComponent>().ShowView(main.ScoreWin, param.FreeGameUseNum);
            }
        }

        public class FreeGameScrollFinishState : IState<SlotsMahjongMainFSMComponent>
        {
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                param.FreeGameTcs.TrySetResult();
            }
        }

        public class FreeGameFinishState : IState<SlotsMahjongMainFSMComponent>
        {
            /// <summary>
            /// Clears free-game progress, returns to the normal layout, and shows the auto begin
            /// state if auto play is still running. Finish then adds ScoreWin to gold.
            /// </summary>
            public override void Enter(SlotsMahjongMainFSMComponent param)
            {
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.Main.Main.State.selectedIndex = 0;
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }
                param.SetState(param.Finish_State);
            }
        }



        public void Awake(FUIMahjong_MainComponent main)
        {
            Main = main;
            SetState(Idle_State);
        }

        /// <summary>
        /// The FSM handles switching, calling Exit on the old state and Enter on the new one with
        /// this component.
        /// </summary>
        public void SetState(IState<SlotsMahjongMainFSMComponent> state)
        {
            fsm.SetState(state, this);
        }

        /// <summary>
        /// Resets the per-spin win values and multiplier, and locks stop and the buttons. It clears
        /// the top bar and the reels, fixes the settle type for this spin, and sends the settle
        /// request with the bet. It then reports the cost rate through YaFenCallBack.
        /// </summary>
        private void ReadyStart(FUIMahjong_MainComponent main)
        {
            main.scoreWin = 0;
            main.EndIndex = 4;
            main.CurrentWinGold = 0;
            TotalWinRate = 0;
            CurrentMultipleIndex = 0;
            main.SetCanStop(false);

            main.TopComponent.Reset(false);
            main.SlotsScrollComponent.Remove().Coroutine();

            main.DisableAllButton();

            main.E_CurrentSettle_Type = main.Settle_Type;
            Slots_Mahjong_Helper.Settle(main.YaFen, (int)main.Settle_Type);
            main.SetTipText(E_Slots_TipState.Scroll);
             
            main.YaFenCallBack(main.Cost_Rate);
        }

    }
}
