/*
 * Drives one slot game's spin cycle as a state machine over eleven state objects, which all share
 * this component's fields through the param argument. Start and AutoStart call ReadyStart;
 * ScrollFinish then scores the stored result and branches to a jackpot, a free-game round or
 * Finish, which returns to Idle or AutoStart. The async steps wait on completion sources that
 * other code completes: BigWinTcs by the big-win event, FreeGameTcs at the end of each free spin,
 * and the transition sources by UI animation callbacks. Starting a spin cancels the previous
 * spin's token, so waits still pending from that spin are cancelled.
 */
using System;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    public class SlotsDFDC_2MianFSMComponent : Component
    {
        public FUIDFDC_2MainComponent Main;
        /// <summary>
        /// True from the first FreeGameState entry until FreeGameFinishState; many states branch on
        /// it to choose the music, the way a win is scored and the next state.
        /// </summary>
        public bool IsInFreeGame;
        /// <summary>
        /// Free spins already started in the current round; the free loop begins from this value,
        /// so a nonzero value continues a round partway through.
        /// </summary>
        public int FreeGameUseNum;
        /// <summary>
        /// Free spins granted in the round; each trigger adds 10, and the loop rereads it on every
        /// pass, so a retrigger extends a round that is already running.
        /// </summary>
        public int TotalFreeGameCount;
        /// <summary>
        /// Signals the free-game loop that the current free spin has finished.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;
        /// <summary>
        /// Created when a win reaches 5 times the bet; ScrollFinish awaits it and the
        /// DFDC2BigWinFinish event completes it.
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;
        /// <summary>
        /// Completed by the bg_FreeGame animation's callback at the end of a free round.
        /// </summary>
        public ETTaskCompletionSource FreeGameTransitionTcs;
        /// <summary>
        /// Completed by the bg_normal animation's callback before the first free spin, unless the
        /// round is being reconnected.
        /// </summary>
        public ETTaskCompletionSource NormalGameTransitionTcs;
        /// <summary>
        /// Result of the current spin, read by ScrollFinish, PlayTongLuo and JPGameFinish; this
        /// component only reads it.
        /// </summary>
        public SlotsDFDC_2Result SlotsDFDCResult;
        /// <summary>
        /// Token source for the current spin's waits; ScrollFinish creates it, ReadyStart and the
        /// free loop cancel it, and JPGameFinish reuses its token.
        /// </summary>
        public System.Threading.CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// False only while Idle is the current state: Idle's Enter clears it and Idle's Exit sets
        /// it.
        /// </summary>
        public bool isRunState;

        /// <summary>
        /// Must run before any state is used, because it sets Main, which every state reads, and
        /// then enters Idle.
        /// </summary>
        public void Awake(FUIDFDC_2MainComponent main)
        {
            this.Main = main;
            fsm.InitState(Idle_State);
        }

        /// <summary>
        /// Plays each entry of LuoRsult on the reels, then the free-game sound, then waits 3500 ms
        /// on the given token.
        /// </summary>
        public async ETTask PlayTongLuo(System.Threading.CancellationToken cancellationToken)
        {
            foreach (int tongLuo in SlotsDFDCResult.LuoRsult)
            {
                Main.SlotsScrollComponent.PlayTongLuo(tongLuo, true);
            }

            MusicSoundComponent.Instance.PlaySound("sound_dfdc2_freeGame");
            await SlotsHelper.Wait(3500, cancellationToken);
        }

        public void SetState(IState<SlotsDFDC_2MianFSMComponent> state)
        {
            fsm.SetState(state, this);
        }

        /// <summary>
        /// Shared spin start for Start and AutoStart: it zeroes the shown win, blocks stopping and
        /// cancels the old token before SlotsDFDC_2Helper.Settle runs with the current gold rate
        /// and the reels start.
        /// </summary>
        public void ReadyStart(FUIDFDC_2MainComponent main)
        {
            main.scoreWin = 0;
            main.SetCanStop(false);
            // Cancels the previous spin's token, so any ScrollFinish or JPGameFinish waits still
            // pending are cancelled before this spin reuses the shared fields.
            cancellationTokenSource?.Cancel();
            MusicSoundComponent.Instance.StopSound();
            main.SlotsScrollComponent.StopAllMovie();
            main.ChangeYaFen();
            SlotsDFDC_2Helper.Settle(main.CurrentGoldRate);
            main.SlotsScrollComponent.Start();
            main.SetTipText(E_Slots_TipState.Scroll);
            main.DisableAllButton();
            main.YaFenCallBack();
        }

        /// <summary>
        /// Field initializers build the machine and every state when the component is constructed,
        /// so Idle_State already exists when Awake passes it to InitState.
        /// </summary>
        private FSM<SlotsDFDC_2MianFSMComponent> fsm = new FSM<SlotsDFDC_2MianFSMComponent>();

        /// <summary>
        /// There is one instance of each state per component; states that cache main or param
        /// overwrite those fields on each Enter.
        /// </summary>
        public IdleState Idle_State = new IdleState();
        public StartState Start_state = new StartState();
        public AutoStartState AutoStart_State = new AutoStartState();
        public ScrollFinishState ScrollFinish_State = new ScrollFinishState();
        public FreeGameState FreeGame_State = new FreeGameState();
        public JPGameState JPGame_State = new JPGameState();
        public FinishState Finish_State = new FinishState();
        public JPGameFinishState JPGameFinish_State = new JPGameFinishState();
        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();

        #region Idle状态

        public class IdleState : IState<SlotsDFDC_2MianFSMComponent>
        {
            /// <summary>
            /// Idle re-enables the pre-spin UI and the in-game tool and clears isAutoStart, so
            /// FinishState will not resume auto play until AutoStart sets the flag again.
            /// </summary>
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                param.Main.ReadyBegin();
                param.Main.isAutoStart = false;
                param.isRunState = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            /// <summary>
            /// Leaving Idle marks a spin as running and locks the in-game tool until Idle is
            /// entered again.
            /// </summary>
            public override void Exit(SlotsDFDC_2MianFSMComponent param)
            {
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
        }

        #endregion

        #region Start状态

        public class StartState : IState<SlotsDFDC_2MianFSMComponent>
        {
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                param.ReadyStart(param.Main);
            }
        }

        #endregion

        #region AutoStart状态

        public class AutoStartState : IState<SlotsDFDC_2MianFSMComponent>
        {
            private FUIDFDC_2MainComponent main;

            /// <summary>
            /// Ai_Component.Play decides whether auto play continues; when it returns false, the
            /// machine goes back to Idle and the AI stops.
            /// </summary>
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                main = param.Main;
                if (param.Main.Ai_Component.Play())
                {
                    // In this room type the stake is checked only against totalGold, without
                    // E_Bet_State; for example, a YaFen of 500 with a totalGold of 300 stops auto
                    // play.
                    if (RoomHelper.CurrentRoomType == E_RoomType.体验房)
                    {
                        if (main.YaFen > main.totalGold)
                        {
                            param.SetState(param.Idle_State);
                            param.Main.Ai_Component.StopAi();
                            // The popup flag is true only when the balance is below
                            // VIPHelper.ReliefLimit.
                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", (main.totalGold < VIPHelper.ReliefLimit));
                            return;
                        }

                        Run(param);
                        return;
                    }

                    // Other rooms follow the bet state: Normal spins, the lock and gold states
                    // stop the AI and return to Idle, and Blank starts nothing and leaves the
                    // machine in AutoStart.
                    switch (main.E_Bet_State)
                    {
                        case E_Bet_State.Blank:
                            break;
                        case E_Bet_State.Normal:
                            Run(param);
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
                        case E_Bet_State.GoldNoEnough:
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", (main.totalGold < VIPHelper.ReliefLimit));
                            param.SetState(param.Idle_State);
                            break;
                    }

                    return;
                }

                param.SetState(param.Idle_State);
                param.Main.Ai_Component.StopAi();
            }

            /// <summary>
            /// isAutoStart is set after ReadyStart, so FinishState can tell that this spin was
            /// automatic and return to AutoStart.
            /// </summary>
            public void Run(SlotsDFDC_2MianFSMComponent param)
            {
                param.ReadyStart(param.Main);
                main.isAutoStart = true;
                main.AutoGameBeginCallBack();
            }
        }

        #endregion

        #region ScrollFinish状态

        public class ScrollFinishState : IState<SlotsDFDC_2MianFSMComponent>
        {
            private FUIDFDC_2MainComponent main;
            private SlotsDFDC_2MianFSMComponent param;

            /// <summary>
            /// Makes a fresh token source for each scoring pass; the next spin's ReadyStart cancels
            /// it, and JPGameFinish reads its token.
            /// </summary>
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                main = param.Main;
                this.param = param;
                param.cancellationTokenSource = new System.Threading.CancellationTokenSource();
                // Run is started without being awaited, so Enter returns at once and Run makes the
                // state change later.
                Run(param.cancellationTokenSource.Token).Coroutine();
            }

            public async ETVoid Run(System.Threading.CancellationToken cancellationToken)
            {
                // The result is read once here; the next state is chosen only at the end, after
                // all the win effects have played.
                var result = param.SlotsDFDCResult;
                await SlotsHelper.Wait(300, cancellationToken);
                // The grand jackpot is read after the first wait and before the fu effects, and
                // that captured value is what SetJpGrand receives.
                long grandJp = param.Main.SlotsInfo.GrandJp;
                if (!param.IsInFreeGame)
                {
                    main.OpenStop();
                }

                // The no-win tip appears only on a manual normal spin that won nothing and has no
                // leading luo symbol among allResult.
                if (main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame)
                {
                    if (result.luo.Count <= 0 || !result.allResult.Contains(result.luo[0]))
                    {
                        if (!main.isAutoStart)
                        {
                            main.SetTipText(E_Slots_TipState.AutoNoWin);
                        }
                    }
                }

                // Each fu symbol is marked and flies from its reel position; SetJpGrand then runs
                // once with the grand jackpot value captured earlier.
                if (result.fu.Count > 0)
                {
                    foreach (var fu in result.fu)
                    {
                        main.SlotsScrollComponent.SetFu(fu);
                        main.CreatFuFly(main.SlotsScrollComponent.TransformPoint(fu, main.GObject)).Coroutine();
                    }

                    param.Main.SetJpGrand(grandJp).Coroutine();
                }

                // Win as a multiple of the bet. For example, a Gold of 1000 on a YaFen of 200
                // gives 5 and takes the big-win path, while a Gold of 800 gives 4 and takes the
                // plain win path.
                int multiple = Convert.ToInt32(main.SlotsInfo.Gold / main.YaFen);
                if (result.result.Count > 0)
                {
                    // A five-in-a-row result also calls SetData on FUIDFDC_2WuLianComponent.
                    if (result.isHaveFive)
                    {
                        Game.Scene.GetComponent<FUIDFDC_2WuLianComponent>().SetData();
                    }

                    if (result.luo.Count > 0)
                    {
                        await SlotsHelper.Wait(300, cancellationToken);
                    }

                    // Below 5 times the bet, the win lines play while ScoreWin counts up, with an
                    // extra 2 s hold after a five-in-a-row.
                    if (multiple < 5)
                    {
                        main.SetTipText(E_Slots_TipState.Win);
                        main.SlotsScrollComponent.PlayWin(result.allResult, result.result, cancellationToken)
                            .Coroutine();
                        await AddGold(main.SlotsInfo.Gold, cancellationToken);
                        if (result.isHaveFive)
                        {
                            await SlotsHelper.Wait(2000, cancellationToken);
                        }
                    }
                    else //倍数大于5，有大赢条动画，需要播放完动画再显示加法
                    {
                        // With five-in-a-row, the lines play for 2 s before the big-win panel
                        // opens; otherwise the panel opens first and the lines play behind it.
                        if (result.isHaveFive)
                        {
                            main.SlotsScrollComponent.PlayWin(result.allResult, result.result, cancellationToken)
                                .Coroutine();
                            await SlotsHelper.Wait(2000, cancellationToken);
                            Game.Scene.GetComponent<FUISlots_WinComponent>()
                                ?.SetData(main.SlotsInfo.Gold, multiple, "Slots_DFDC_2_Game");
                            param.BigWinTcs = new ETTaskCompletionSource();
                        }
                        else
                        {
                            Game.Scene.GetComponent<FUISlots_WinComponent>()
                                ?.SetData(main.SlotsInfo.Gold, multiple, "Slots_DFDC_2_Game");
                            param.BigWinTcs = new ETTaskCompletionSource();
                            main.SlotsScrollComponent.PlayWin(result.allResult, result.result, cancellationToken)
                                .Coroutine();
                        }
                    }
                }
                else if (multiple >= 5)
                {
                    // A big win with no winning lines shows only the panel.
                    Game.Scene.GetComponent<FUISlots_WinComponent>()
                        ?.SetData(main.SlotsInfo.Gold, multiple, "Slots_DFDC_2_Game");
                    param.BigWinTcs = new ETTaskCompletionSource();
                }

                // Both big-win paths above created BigWinTcs for this spin.
                if (multiple >= 5)
                {
                    // After the panel closes, free games count the win up into ScoreWin while
                    // normal games add it at once, and each restores its own background music.
                    await param.BigWinTcs.Task;
                    main.SetTipText(E_Slots_TipState.Win);
                    if (param.IsInFreeGame)
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_freeGame");
                        await AddGold(main.SlotsInfo.Gold, cancellationToken);
                    }
                    else
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_mainGame");
                        main.ScoreWin += main.SlotsInfo.Gold;
                    }
                }

                // A jackpot takes priority over a free-game trigger; JPGameFinishState checks the
                // luo symbols after the jackpot is credited.
                if (param.Main.SlotsInfo.JPType > 0)
                {
                    param.Main.OpenJp();
                    await SlotsHelper.Wait(1500, cancellationToken);
                    param.SetState(param.JPGame_State);
                }
                else
                {
                    // More than two luo symbols, with the first one among allResult (for example
                    // three luo), trigger free games; otherwise a free spin ends in
                    // FreeGameScrollFinish and a normal spin in Finish.
                    if ((result.luo.Count > 2 && result.allResult.Contains(result.luo[0])))
                    {
                        await param.PlayTongLuo(cancellationToken);
                        main.SetTipText(E_Slots_TipState.Win);
                        param.SetState(param.FreeGameTip_State);
                    }
                    else if (param.IsInFreeGame)
                    {
                        main.SetTipText(E_Slots_TipState.Win);
                        param.SetState(param.FreeGameScrollFinish_State);
                    }
                    else
                    {
                        param.SetState(param.Finish_State);
                    }
                }
            }

            /// <summary>
            /// Counts ScoreWin up linearly over one second; for example, from 100 to 150 for a
            /// winGold of 50.
            /// </summary>
            private async ETTask AddGold(long winGold, System.Threading.CancellationToken cancellationToken)
            {
                double score = main.ScoreWin;

                double finalScore = score + winGold;

                long finalValue = main.ScoreWin + winGold;
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold");
                DOTween.To(() => score, value => main.ScoreWin = (long) value, finalScore, 1f)
                    .SetEase(Ease.Linear);
                await SlotsHelper.Wait(1000, cancellationToken);
                // The tween stores each value truncated to long, so the exact sum is written here
                // after the wait instead of being left to the tween.
                main.ScoreWin = finalValue;

                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold_over");
            }
        }

        #endregion

        #region FreeGame状态

        public class FreeGameState : IState<SlotsDFDC_2MianFSMComponent>
        {
            private SlotsDFDC_2MianFSMComponent param;
            private int UsedNum;

            /// <summary>
            /// Entered once per trigger: the first entry starts the round, and a later entry while
            /// IsInFreeGame is set is a retrigger that adds 10 spins to the running loop.
            /// </summary>
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                this.param = param;
                if (param.IsInFreeGame)
                {
                    // On a retrigger with 10 spins granted and 4 used, the text changes from 6/10
                    // to 16/20; completing FreeGameTcs then lets the waiting loop start its next
                    // spin against the larger bound.
                    param.TotalFreeGameCount += 10;
                    param.Main.FuiDFDCMain.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.SlotsScrollComponent.ResetTongLuo();
                    UsedNum = param.FreeGameUseNum;
                    param.Main.FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text =
                        $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    param.FreeGameTcs.TrySetResult();
                    return;
                }

                // On the first entry, switches to the free-game background and, unless
                // reconnecting, plays the normal-to-free transition, whose callback releases Run.
                param.IsInFreeGame = true;
                param.Main.FuiDFDCMain.Bg.selectedIndex = 1;
                if (!param.Main.IsReconnectFreeGame)
                {
                    param.NormalGameTransitionTcs = new ETTaskCompletionSource();
                    param.Main.FuiDFDCMain.bg_normal.Play(() => { param.NormalGameTransitionTcs.TrySetResult(); });
                }

                Run().Coroutine();
                MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_freeGame");
            }


            /// <summary>
            /// Runs the whole free round: it waits for the intro, makes one loop pass per remaining
            /// spin, then plays the outro and moves to FreeGameFinish.
            /// </summary>
            public async ETVoid Run()
            {
                if (!param.Main.IsReconnectFreeGame)
                {
                    await param.NormalGameTransitionTcs.Task;
                }

                FUIDFDC_2MainComponent main = param.Main;
                main.FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text =
                    $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                main.SetFreeGameSymbol();
                if (!param.Main.IsReconnectFreeGame)
                {
                    await SlotsHelper.Wait(1000);
                    param.Main.SlotsScrollComponent.ResetTongLuo();
                }

                UsedNum = param.FreeGameUseNum;
                // Starts at FreeGameUseNum and rereads TotalFreeGameCount on each pass, so a
                // retrigger during the loop extends it; with 10 spins granted and none used, it
                // spins 10 times.
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    // Cancels the previous free spin's token, then requests the next spin's info
                    // and counts the spin as used before waiting.
                    param.cancellationTokenSource?.Cancel();
                    param.Main.SlotsScrollComponent.StopAllMovie();
                    MusicSoundComponent.Instance.StopSound();
                    main.SlotsScrollComponent.FreeGameStart();
                    SlotsDFDC_2Helper.RequestFreeGameInfo().Coroutine();
                    param.FreeGameUseNum++;
                    param.Main.FuiDFDCMain.Slots_BottomMenu.FreeGame.add.Play();
                    main.FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text =
                        $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    // Each free spin waits here until its scoring pass ends in
                    // FreeGameScrollFinishState or a retrigger re-enters this state.
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }

                // After the last spin, shows the round's total, restores the normal background and
                // waits for the outro animation before FreeGameFinish resets the counters.
                await SlotsHelper.Wait(1000);
                param.Main.SetFreeGameWinGold();
                param.Main.FuiDFDCMain.Bg.selectedIndex = 0;

                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound("sound_dfdc2_freeGameWin");
                param.FreeGameTransitionTcs = new ETTaskCompletionSource();
                param.Main.FuiDFDCMain.bg_FreeGame.Play(() => { param.FreeGameTransitionTcs.TrySetResult(); });
                await param.FreeGameTransitionTcs.Task;
                param.SetState(param.FreeGameFinish_State);
            }
        }

        #endregion

        #region JpGame状态

        public class JPGameState : IState<SlotsDFDC_2MianFSMComponent>
        {
            /// <summary>
            /// Shows the jackpot UI with its type and gold; the DFDC2JpFinsh event handler above
            /// later moves the machine to JPGameFinishState.
            /// </summary>
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_jackPort");
                param.Main.Ai_Component.UpdateSpeicalGame();
                Game.Scene.GetComponent<FUIDFDC_2JpMainComponent>()
                    ?.Show(param.Main.SlotsInfo.JPType, param.Main.SlotsInfo.JPGold);
            }
        }

        #endregion

        #region Finish状态

        public class FinishState : IState<SlotsDFDC_2MianFSMComponent>
        {
            private SlotsDFDC_2MianFSMComponent param;

            /// <summary>
            /// Hands the accumulated ScoreWin to Main.AddGold before Run acknowledges the award.
            /// </summary>
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                this.param = param;
                param.Main.AddGold(param.Main.ScoreWin);
                Run().Coroutine();
            }

            public async ETVoid Run()
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticeId);
                // Fires Show_GoodEvaluate when the win reaches 100 times the bet, for example a
                // Gold of 30000 on a YaFen of 300.
                if (param.Main.SlotsInfo.Gold / param.Main.YaFen >= 100)
                {
                    Game.EventSystem.Run("Show_GoodEvaluate");
                }

                // Clearing the flag makes the next free round play its transitions and waits
                // again.
                if (param.Main.IsReconnectFreeGame)
                {
                    param.Main.IsReconnectFreeGame = false;
                }

                // Auto play resumes after a 200 ms pause only if this spin was automatic and the
                // AI is still running; otherwise the machine returns to Idle.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    await SlotsHelper.Wait(200);
                    param.SetState(param.AutoStart_State);
                }
                else
                {
                    param.SetState(param.Idle_State);
                }
            }
        }

        #endregion

        #region JpGameFinsh状态

        public class JPGameFinishState : IState<SlotsDFDC_2MianFSMComponent>
        {
            private SlotsDFDC_2MianFSMComponent param;

            /// <summary>
            /// Reuses the token source made by the ScrollFinish pass that opened the jackpot, so
            /// the next spin's ReadyStart cancels these waits too.
            /// </summary>
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                this.param = param;
                Run(this.param, param.cancellationTokenSource.Token).Coroutine();
            }

            private async ETVoid Run(SlotsDFDC_2MianFSMComponent param, System.Threading.CancellationToken cancellationToken)
            {
                param.Main.SetTipText(E_Slots_TipState.Win);
                await AddGold(param.Main.SlotsInfo.JPGold, cancellationToken);
                // Here a single luo symbol among allResult is enough to go to FreeGameTip, unlike
                // the more-than-two rule used in ScrollFinish.
                if ((param.SlotsDFDCResult.luo.Count > 0 &&
                     param.SlotsDFDCResult.allResult.Contains(param.SlotsDFDCResult.luo[0])))
                {
                    await param.PlayTongLuo(cancellationToken);
                    param.SetState(param.FreeGameTip_State);
                }
                else if (param.IsInFreeGame)
                {
                    param.SetState(param.FreeGameScrollFinish_State);
                    MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_freeGame");
                }
                else
                {
                    param.SetState(param.Finish_State);
                    MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_mainGame");
                }
            }

            /// <summary>
            /// In free games the jackpot counts up into ScoreWin over 1 s, with the exact sum set
            /// when the tween completes; in normal games it is added at once. Both paths then wait
            /// 1 s.
            /// </summary>
            private async ETTask AddGold(long winGold, System.Threading.CancellationToken cancellationToken)
            {
                if (param.IsInFreeGame)
                {
                    double score = param.Main.ScoreWin;

                    double finalScore = score + winGold;

                    long finalValue = param.Main.ScoreWin + winGold;
                    MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold");
                    DOTween.To(() => score, value => param.Main.ScoreWin = (long) value, finalScore, 1f)
                        .SetEase(Ease.Linear).onComplete = () => { param.Main.ScoreWin = finalValue; };
                }
                else
                {
                    param.Main.ScoreWin += winGold;
                }

                await SlotsHelper.Wait(1000, cancellationToken);
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold");
            }
        }

        #endregion

        #region FreeGameFinsh状态

        public class FreeGameFinishState : IState<SlotsDFDC_2MianFSMComponent>
        {
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                // Resets the round's counters, so the next trigger starts from zero used spins and
                // the 10 that FreeGameTip grants.
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.Main.SetNormalSymbol();
                // Restores the auto begin control only while auto play is still active, then ends
                // the spin through Finish.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }

                param.SetState(param.Finish_State);
                MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_mainGame");
            }
        }

        #endregion

        #region FreeGameScrollFinsh状态

        public class FreeGameScrollFinishState : IState<SlotsDFDC_2MianFSMComponent>
        {
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                // Completes the free loop's wait, so the loop then starts the next free spin or
                // ends the round.
                param.FreeGameTcs.TrySetResult();
            }
        }

        #endregion

        #region FreeGameTip状态

        public class FreeGameTipState : IState<SlotsDFDC_2MianFSMComponent>
        {
            public override void Enter(SlotsDFDC_2MianFSMComponent param)
            {
                // On a retrigger during free games, shows the DFDCFreeGame overlay and re-enters
                // FreeGame_State from the t2 callback, where the 10 extra spins are added.
                if (param.IsInFreeGame)
                {
                    param.Main.FuiDFDCMain.DFDCFreeGame.self.alpha = 1;
                    param.Main.FuiDFDCMain.DFDCFreeGame.self.visible = true;
                    param.Main.FuiDFDCMain.DFDCFreeGame.t2.Play(() =>
                    {
                        param.SetState(param.FreeGame_State);
                        param.Main.FuiDFDCMain.DFDCFreeGame.self.alpha = 0;
                        param.Main.FuiDFDCMain.DFDCFreeGame.self.visible = false;
                    });
                }
                else
                {
                    // On the first trigger, grants the 10 spins here, so FreeGameState's first
                    // entry starts a round of 10.
                    param.TotalFreeGameCount += 10;
                    param.Main.Ai_Component.UpdateSpeicalGame();
                    param.SetState(param.FreeGame_State);
                }
            }
        }

        #endregion
    }
}
