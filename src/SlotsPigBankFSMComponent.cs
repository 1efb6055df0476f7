/*
 * Drives one PigBank slot spin from start to payout as a state machine. Each state is a single
 * instance held in a field, and all states share progress through this component's public fields.
 * A spin passes through Start or AutoStart, then ScrollFinish, then Finish, which leads back to
 * Idle or to another AutoStart. ScrollFinish branches to the free-game select or tip states when
 * three or more banks land, and to BonusGameTip when six or more pigs land. Free and bonus rounds
 * loop inside async Run methods that await a fresh ETTaskCompletionSource per spin, which other
 * states or the event handlers complete to move the loop on.
 */
using System;
using ETModel;
using System.Threading;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// Lets the ObjectSystem framework call Awake with the owning main component when this FSM is
    /// created with that argument.
    /// </summary>
    [ObjectSystem]
    public class SlotsPigBankFSMComponentAwakeSystem : AwakeSystem<SlotsPigBankFSMComponent, FUIPigBankMainComponent>
    {
        public override void Awake(SlotsPigBankFSMComponent self, FUIPigBankMainComponent a)
        {
            self.Awake(a);
        }
    }

    public class SlotsPigBankFSMComponent : Component
    {
        public FUIPigBankMainComponent Main;
        /// <summary>
        /// The latest spin result, read by ScrollFinish, FreeGameTip and FreeGameSelect, so it must
        /// be set before those states are entered.
        /// </summary>
        public SlotsPigBankResult SlotsPigBankResult;
        /// <summary>
        /// These flags decide which branch ScrollFinish takes and whether FreeGameState starts a
        /// new loop or only extends the loop already running.
        /// </summary>
        public bool IsInFreeGame;
        public bool IsInBonusGame;
        public bool IsBonusGameCompositeFinish;
        /// <summary>
        /// Each completion source is created just before it is awaited and completed by another
        /// state or an event handler. It must exist before anything calls TrySetResult on it, since
        /// the calls dereference the field.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;
        public ETTaskCompletionSource BigWinTcs;
        public ETTaskCompletionSource BonusGameTipTcs;
        public ETTaskCompletionSource BonusCompositeTcs;
        public ETTaskCompletionSource BonusGameTcs;
        public ETTaskCompletionSource BonusGameBoomTcs;

        /// <summary>
        /// A bonus round runs TotalBonusGameCount plus FreeBonusGameCount spins. BonusGameUseNum
        /// counts the spins already started, so BonusGameUseNum minus one indexes PigInfo_Result
        /// for the current spin.
        /// </summary>
        public int TotalBonusGameCount;
        public int FreeBonusGameCount;
        public int BonusGameUseNum;
        /// <summary>
        /// Free spins remaining are TotalFreeGameCount minus FreeGameUseNum; 10 total with 3 used
        /// shows "7/10".
        /// </summary>
        public int TotalFreeGameCount;
        public int FreeGameUseNum;
        /// <summary>
        /// Reset to zero at every normal, free and bonus spin start.
        /// </summary>
        public int HaveAppearBankCount;

        /// <summary>
        /// Replaced by ScrollFinishState on each entry and cancelled when the next spin starts, so
        /// the previous spin's token-bound waits and line animations receive cancellation.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Because each state is one shared instance, the main and param fields stored on a state
        /// persist until its next Enter.
        /// </summary>
        private FSM<SlotsPigBankFSMComponent> fsm = new FSM<SlotsPigBankFSMComponent>();
        public SlotsPigBankFSMComponent.IdleState Idle_State = new IdleState();
        public SlotsPigBankFSMComponent.StartState Start_state = new StartState();
        public SlotsPigBankFSMComponent.AutoStartState AutoStart_State = new AutoStartState();
        public SlotsPigBankFSMComponent.ScrollFinishState ScrollFinish_State = new ScrollFinishState();
        public SlotsPigBankFSMComponent.FinishState Finish_State = new FinishState();
        public SlotsPigBankFSMComponent.FreeGameState FreeGame_State = new FreeGameState();
        public SlotsPigBankFSMComponent.FreeGameTipState FreeGameTip_State = new FreeGameTipState();
        public SlotsPigBankFSMComponent.FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public SlotsPigBankFSMComponent.FreeGameSelectState FreeGameSelect_State = new FreeGameSelectState();
        public SlotsPigBankFSMComponent.FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public SlotsPigBankFSMComponent.BonusGameTipState BonusGameTip_State = new BonusGameTipState();
        public SlotsPigBankFSMComponent.BonusGameState BonusGame_State = new BonusGameState();
        public SlotsPigBankFSMComponent.BonusGameScrollFinished BonusGameScrollFinished_State = new BonusGameScrollFinished();
        public SlotsPigBankFSMComponent.BonusGameFinished BonusGameFinished_State   = new BonusGameFinished();

        /// <summary>
        /// True from leaving Idle until Idle is entered again; the auto-play button handler refuses
        /// clicks while it is set.
        /// </summary>
        public bool isRunState;

        /// <summary>
        /// Main is assigned before InitState because every state reads param.Main.
        /// </summary>
        public void Awake(FUIPigBankMainComponent main)
        {
            Main = main;
            fsm.InitState(Idle_State);
        }

        /// <summary>
        /// Passes this component as the parameter that every state's Enter and Exit receive.
        /// </summary>
        public void SetState(IState<SlotsPigBankFSMComponent> state)
        {
            fsm.SetState(state, this);
        }

        /// <summary>
        /// Setup shared by manual and automatic spins. It clears per-spin win state and cancels the
        /// previous token before stopping reel and line animations and sound. It then settles the
        /// current gold rate, starts the reels and disables the buttons.
        /// </summary>
        private void ReadyStart(FUIPigBankMainComponent main)
        {
            HaveAppearBankCount = 0;
            main.scoreWin = 0L;
            main.SetCanStop(false);
            cancellationTokenSource?.Cancel();
            main.SlotsScrollComponent.StopAllMovie();
            main.PigBank_LinesComponent.StopPlay();
            MusicSoundComponent.Instance.StopSound();
            SlotsPigBankHelper.Settle(main.CurrentGoldRate);
            main.SlotsScrollComponent.Start();
            main.AnimMainComponent.Reset();
            main.ThreeGold_MainComponent.Reset(false);
            main.SetTipText(E_Slots_TipState.Scroll);
            main.DisableAllButton();
            main.YaFenCallBack();
        }

        public class IdleState: IState<SlotsPigBankFSMComponent>
        {
            /// <summary>
            /// Returns control to the player: clears the auto flag and the busy flag and lets the
            /// in-game tool open.
            /// </summary>
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                param.Main.ReadyBegin();
                param.Main.isAutoStart = false;
                param.isRunState = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            /// <summary>
            /// Leaving Idle for any state marks the machine busy and blocks the in-game tool until
            /// Idle is entered again.
            /// </summary>
            public override void Exit(SlotsPigBankFSMComponent param)
            {
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
        }

        public class StartState: IState<SlotsPigBankFSMComponent>
        {
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                // A manual spin needs only the shared setup; isAutoStart stays false, as Idle left
                // it.
                param.ReadyStart(param.Main);
            }
        }

        public class AutoStartState: IState<SlotsPigBankFSMComponent>
        {
            private FUIPigBankMainComponent main;

            public override void Enter(SlotsPigBankFSMComponent param)
            {
                main = param.Main;
                // When Play() returns false, auto play ends: the machine goes to Idle and the AI
                // is stopped.
                if (main.Ai_Component.Play())
                {
                    // Only Normal continues the spin. Every other handled bet state stops the AI,
                    // raises the broke gift bag event and goes idle. The bind variant also shows
                    // the bind award view, and low gold passes whether totalGold is below the
                    // relief limit.
                    switch (main.E_Bet_State)
                    {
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

                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
                            param.SetState(param.Idle_State);
                            break;
                    }

                    // An E_Bet_State value not listed in the switch leaves the machine in
                    // AutoStart with no next state set.
                    return;
                }

                param.SetState(param.Idle_State);
                param.Main.Ai_Component.StopAi();
            }

            /// <summary>
            /// Runs the same setup as a manual spin, then flags the spin as automatic so
            /// ScrollFinish and Finish take their auto-play paths.
            /// </summary>
            public void Run(SlotsPigBankFSMComponent param)
            {
                param.ReadyStart(param.Main);
                main.isAutoStart = true;
                main.AutoGameBeginCallBack();
            }
        }

        public class ScrollFinishState: IState<SlotsPigBankFSMComponent>
        {
            private FUIPigBankMainComponent main;
            private SlotsPigBankFSMComponent param;

            public override void Enter(SlotsPigBankFSMComponent param)
            {
                this.main = param.Main;
                this.param = param;
                // A new token per settlement; FinishState reuses it, and the next spin start
                // cancels it.
                param.cancellationTokenSource = new CancellationTokenSource();
                Run(param.cancellationTokenSource.Token).Coroutine();
            }

            /// <summary>
            /// Settles a finished spin: waits briefly, shows pig and bank wins, counts up the
            /// payout, then chooses the next state.
            /// </summary>
            public async ETVoid Run(CancellationToken cancellationToken)
            {
                SlotsPigBankResult result = param.SlotsPigBankResult;
                await SlotsHelper.Wait(300L, cancellationToken);
                // Free games add 2.2 s when a center three-gold position is present.
                if (param.IsInFreeGame && main.ThreeGoldPosTypeInfo.Contains(E_ThreeGoldPosType.Center))
                {
                    await SlotsHelper.Wait(2200L, cancellationToken);
                }

                // Bonus spins skip all payout handling here; BonusGameScrollFinished resolves
                // their BonusGameTcs.
                if (param.IsInBonusGame)
                {
                    param.SetState(param.BonusGameScrollFinished_State);
                    return;
                }

                if (!param.IsInFreeGame && !param.IsInBonusGame)
                {
                    param.Main.OpenStop();
                }

                // The AutoNoWin tip appears only for a manual normal spin with no gold and fewer
                // than three banks.
                if (main.SlotsInfo.Gold <= 0L && !param.IsInFreeGame && result.bank.Count < 3 && !main.isAutoStart)
                {
                    main.SetTipText(E_Slots_TipState.AutoNoWin);
                }

                // The win as a multiple of the bet: Gold 1200 on a bet of 100 gives 12, a normal
                // win. This value picks the win sound and decides whether the 50x big-win path
                // runs.
                int multiple = Convert.ToInt32(main.SlotsInfo.Gold / main.YaFen);
                // Six or more pigs lead to the bonus game after the payout; three or more banks
                // lead to free games.
                if (result.pig.Count >= 6)
                {
                    main.AnimMainComponent.PlayWin(result.pig);
                }

                if (result.bank.Count >= 3)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_pigbank_bankWin");
                    main.AnimMainComponent.PlayWin(result.bank);
                }

                if (main.SlotsInfo.Gold > 0L)
                {
                    PlayWinMusic(multiple);

                    // Below 50x the win counts up over 1 s. From 50x upward this block only skips
                    // the sound, since PlayWinMusic returns early, and the 15 s path below does
                    // the count-up.
                    if (multiple < 50)
                    {
                        main.SetTipText(E_Slots_TipState.Win);
                        PlayWin(result, cancellationToken);
                        await AddGold(main.SlotsInfo.Gold, 1f);
                    }

                    if (main.isAutoStart)
                    {
                        // Auto play pauses 300 ms after a win, without the token, before moving
                        // on.
                        await SlotsHelper.Wait(300);
                    }
                }

                if (multiple >= 50)
                {
                    MusicSoundComponent.Instance.PlayCanStopSound("sound_pigbank_bigwin");
                    main.PlayParticle(false);
                    PlayWin(result, cancellationToken);
                    main.SetTipText(E_Slots_TipState.Win);
                    // A 15 s count-up; AddGold replays the particle effect when time equals 15.
                    await AddGold(main.SlotsInfo.Gold, 15f);
                    if (main.isAutoStart)
                    {
                        await SlotsHelper.Wait(300L);
                    }

                    MusicSoundComponent.Instance.StopCanStopSound("sound_pigbank_bigwin");
                }

                if (result.pig.Count >= 6)
                {
                    // This 3.8 s wait takes no token, so cancelling the spin does not shorten it;
                    // the bonus tip follows.
                    await SlotsHelper.Wait(3800L);
                    param.SetState(param.BonusGameTip_State);
                    return;
                }

                // In free games, three or more banks add spins through FreeGameTip; otherwise
                // FreeGameScrollFinish releases the free loop. Outside free games, banks open the
                // free-game selection and anything else ends in Finish.
                if (param.IsInFreeGame)
                {
                    await SlotsHelper.Wait(500L, cancellationToken);
                    if (result.bank.Count >= 3)
                    {
                        await SlotsHelper.Wait(2000L, cancellationToken);
                        param.SetState(param.FreeGameTip_State);
                    }
                    else
                    {
                        param.SetState(param.FreeGameScrollFinish_State);
                    }
                }
                else if (result.bank.Count >= 3)
                {
                    await SlotsHelper.Wait(2000L, cancellationToken);
                    param.SetState(param.FreeGameSelect_State);
                }
                else
                {
                    param.SetState(param.Finish_State);
                }
            }

            /// <summary>
            /// Tweens ScoreWin linearly to its current value plus the win over time seconds, then
            /// sets the exact total. With ScoreWin 500, a win of 1200 and time 1, the value ends at
            /// 1700. time is cast to long before multiplying, so 1f waits 1000 ms and 15f waits
            /// 15000 ms.
            /// </summary>
            private async ETTask AddGold(long winGold, float time)
            {
                double Score = main.ScoreWin;
                double Score_End = Score + winGold;
                long Score_Win = main.ScoreWin + winGold;
                DOTween.To(() => Score, (value) => { main.ScoreWin = (long)value; }, Score_End, time).SetEase(Ease.Linear);
                await SlotsHelper.Wait((long)time * 1000);
                main.ScoreWin = Score_Win;
                if (time == 15)
                {
                    main.PlayParticle(true);
                }
            }

            /// <summary>
            /// Under 2x plays win_1 and 2x to under 5x plays win_2. At 5x and above both win_3 and
            /// win_1 play, because only the 2x–5x branch returns. At 50x and above no sound plays
            /// here.
            /// </summary>
            private void PlayWinMusic(float multiple)
            {
                if (multiple >= 50f)
                {
                    return;
                }

                if (multiple >= 5f)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_pigbank_win_3");
                }

                if (multiple >= 2f && multiple < 5f)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_pigbank_win_2");
                    return;
                }

                MusicSoundComponent.Instance.PlaySound("sound_pigbank_win_1");
            }

            /// <summary>
            /// Starts the reel win animation and, for each index the reels report, a line
            /// animation. Neither is awaited, and both receive the spin's token.
            /// </summary>
            private void PlayWin(SlotsPigBankResult result, CancellationToken cancellationToken)
            {
                main.SlotsScrollComponent.PlayWinAsync(
                    result.result_Dic, (index) =>
                    {
                        //播放线
                        main.PigBank_LinesComponent.PlayWin(index, cancellationToken).Coroutine();
                    }, cancellationToken).Coroutine();
            }
        }

        public class FinishState: IState<SlotsPigBankFSMComponent>
        {
            private SlotsPigBankFSMComponent param;

            public override void Enter(SlotsPigBankFSMComponent param)
            {
                this.param = param;
                // Credits the accumulated ScoreWin to the balance. The token used below comes from
                // ScrollFinishState, which runs earlier in every spin.
                param.Main.AddGold(param.Main.ScoreWin);
                Run(param.cancellationTokenSource.Token).Coroutine();
            }

            public async ETVoid Run(CancellationToken cancellationToken)
            {
                // Acknowledges the award notice and clears the reconnect free-game flag. If auto
                // play is still running, the next auto spin starts after 200 ms; otherwise the
                // machine idles.
                SlotsHelper.RequestAckAward(param.Main.AwardNoticId);
                if (param.Main.IsReconnectFreeGame)
                {
                    param.Main.IsReconnectFreeGame = false;
                }

                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    await SlotsHelper.Wait(200L, cancellationToken);
                    param.SetState(param.AutoStart_State);
                    return;
                }

                param.SetState(param.Idle_State);
            }
        }

        public class FreeGameScrollFinishState: IState<SlotsPigBankFSMComponent>
        {
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                // Releases the await in FreeGameState.Run so the next free spin starts.
                param.FreeGameTcs.TrySetResult();
            }
        }

        public class FreeGameFinishState: IState<SlotsPigBankFSMComponent>
        {
            /// <summary>
            /// Clears free-game counters and restores normal symbols, keeping the auto begin
            /// control if the AI still runs. Finish is entered before the view state index is set
            /// back to 0.
            /// </summary>
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                param.IsInFreeGame = false;
                param.HaveAppearBankCount = 0;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.Main.SetNormalSymbol();
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }

                param.SetState(param.Finish_State);
                param.Main.Main.State.selectedIndex = 0;
            }
        }

        public class FreeGameTipState: IState<SlotsPigBankFSMComponent>
        {
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                // Adds the newly won free spins to the total (10 plus 5 gives 15). FreeGameState
                // then only refreshes the counter if a loop is already running.
                param.TotalFreeGameCount += param.SlotsPigBankResult.FreeGameCount;
                param.SetState(param.FreeGame_State);
            }
        }

        public class FreeGameSelectState: IState<SlotsPigBankFSMComponent>
        {
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                // Updates the AI's special-game tracking and passes the bank count to the
                // free-game selection view; this state sets no next state itself.
                param.Main.Ai_Component.UpdateSpeicalGame();
                param.Main.FreeGameComponent.SetData(param.SlotsPigBankResult.bank.Count);
            }
        }

        public class FreeGameState: IState<SlotsPigBankFSMComponent>
        {
            private SlotsPigBankFSMComponent param;
            private FUIPigBankMainComponent main;
            private int UsedNum;

            /// <summary>
            /// The first entry starts the free-spin loop. A re-entry while IsInFreeGame only
            /// refreshes the counter and completes FreeGameTcs, and the running loop rereads
            /// TotalFreeGameCount on each pass, so added spins extend it.
            /// </summary>
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                if (param.IsInFreeGame)
                {
                    UsedNum = param.FreeGameUseNum;
                    main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    main.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", (param.TotalFreeGameCount - param.FreeGameUseNum), param.TotalFreeGameCount);
                    param.FreeGameTcs.TrySetResult();
                    return;
                }

                param.IsInFreeGame = true;
                Run().Coroutine();
            }

            /// <summary>
            /// Each pass starts a free spin, requests its result and stops the previous spin's
            /// effects, then counts the spin as used. With 10 total and none used there are 10
            /// passes; 5 spins added during pass 4 raise the bound to 15.
            /// </summary>
            public async ETVoid Run()
            {
                main.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", (param.TotalFreeGameCount - param.FreeGameUseNum), param.TotalFreeGameCount);
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                UsedNum = param.FreeGameUseNum;
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    main.SlotsScrollComponent.FreeGameStart();
                    param.HaveAppearBankCount = 0;
                    SlotsPigBankHelper.RequestFreeGameInfoAsync().Coroutine();
                    param.cancellationTokenSource?.Cancel();
                    main.SlotsScrollComponent.StopAllMovie();
                    main.PigBank_LinesComponent.StopPlay();
                    main.AnimMainComponent.Reset();
                    main.ThreeGold_MainComponent.Reset(false);
                    param.FreeGameUseNum++;
                    // The extra counter shows only while spins remain; 10 total with 10 used hides
                    // it.
                    if (param.TotalFreeGameCount - param.FreeGameUseNum > 0)
                    {
                        main.Main.FreeGame_Times.Visible = true;
                        main.Main.FreeGame_Times.Times.text = (param.TotalFreeGameCount - param.FreeGameUseNum).ToString();
                    }
                    else
                    {
                        main.Main.FreeGame_Times.Visible = false;
                    }

                    main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    main.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", (param.TotalFreeGameCount - param.FreeGameUseNum), param.TotalFreeGameCount);
                    // A fresh source is created each pass. FreeGameScrollFinish, a FreeGameState
                    // re-entry or BonusGameFinished completes it to continue.
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }

                // After the last spin, waits 1 s and opens the win summary with the total spins,
                // ScoreWin and mode 0.
                await SlotsHelper.Wait(1000);
                Game.Scene.GetComponent<FUIPigBank_FreeGameWinComponent>().SetData(param.TotalFreeGameCount, main.ScoreWin, 0);
            }
        }

        public class BonusGameState: IState<SlotsPigBankFSMComponent>
        {
            private FUIPigBankMainComponent main;
            private SlotsPigBankFSMComponent param;

            public override void Enter(SlotsPigBankFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                // Marks the bonus game active, clears the composite-finished flag and stops the
                // last spin before the bonus loop starts.
                param.IsInBonusGame = true;
                param.IsBonusGameCompositeFinish = false;
                param.cancellationTokenSource?.Cancel();
                main.SlotsScrollComponent.StopAllMovie();
                main.PigBank_LinesComponent.StopPlay();
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                Run().Coroutine();
            }

            public async ETVoid Run()
            {
                // Runs up to TotalBonusGameCount plus FreeBonusGameCount spins (3 plus 2 gives 5),
                // feeding entry i of PigInfo_Result to the reels and animation. PigInfo_Result
                // must hold that many entries. The loop stops early once
                // IsBonusGameCompositeFinish is set.
                for (int i = 0; i < param.TotalBonusGameCount + param.FreeBonusGameCount; i++)
                {
                    if (param.IsBonusGameCompositeFinish)
                    {
                        break;
                    }

                    param.BonusGameUseNum++;
                    param.HaveAppearBankCount = 0;
                    main.SlotsScrollComponent.BonusGameStart();
                    main.SlotsScrollComponent.SetBonusGameResult(main.PigInfo_Result[i].Result);
                    main.AnimMainComponent.SetResult(main.PigInfo_Result[i].Result);
                    if (param.TotalBonusGameCount + param.FreeBonusGameCount - param.BonusGameUseNum > 0)
                    {
                        main.Main.BonusGame_Times.Times.text = (param.TotalBonusGameCount + param.FreeBonusGameCount - param.BonusGameUseNum).ToString();
                    }
                    else
                    {
                        main.Main.BonusGame_Times.Visible = false;
                    }

                    // The denominator is TotalBonusGameCount alone; on the first of 3 plus 2 spins
                    // the label reads "4/3".
                    main.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", (param.TotalBonusGameCount + param.FreeBonusGameCount - param.BonusGameUseNum), param.TotalBonusGameCount);
                    param.BonusGameTcs = new ETTaskCompletionSource();
                    // BonusGameScrollFinished completes this source once the spin's pigs are
                    // handled.
                    await param.BonusGameTcs.Task;
                }

                // After the loop, hides the counter and sorts the bonus items by PigInfo.Value. It
                // then waits for the boom event plus 6 s, shows the summary in mode 1 with
                // PigInfo.Gold, and resets the bonus items.
                main.Main.BonusGame_Times.Visible = false;
                await SlotsHelper.Wait(1000);
                main.PigBank_Bonus_GameComponent.Sort(main.PigInfo.Value);
                param.BonusGameBoomTcs = new ETTaskCompletionSource();
                await param.BonusGameBoomTcs.Task;
                await SlotsHelper.Wait(6000);
                Game.Scene.GetComponent<FUIPigBank_FreeGameWinComponent>().SetData(param.TotalBonusGameCount, main.PigInfo.Gold, 1);
                main.BonusFinishResetItems();
            }
        }

        public class BonusGameTipState: IState<SlotsPigBankFSMComponent>
        {
            private FUIPigBankMainComponent main;
            private SlotsPigBankFSMComponent param;

            public override void Enter(SlotsPigBankFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                // Updates the AI's special-game tracking before the bonus transition starts.
                param.Main.Ai_Component.UpdateSpeicalGame();
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                main.PigBank_ChangeBonusGameComponent.Play();
                param.BonusGameTipTcs = new ETTaskCompletionSource();
                await param.BonusGameTipTcs.Task;
                // After the tip event, stops the last spin's effects, sets up the bonus info and
                // waits 2 s.
                param.cancellationTokenSource?.Cancel();
                main.SlotsScrollComponent.StopAllMovie();
                main.PigBank_LinesComponent.StopPlay();
                main.SetBonusGameInfo();
                await SlotsHelper.Wait(2000);
                // The source is created before CompositePig, so the composite-finish event always
                // finds it; BonusGameState follows once it completes.
                param.BonusCompositeTcs = new ETTaskCompletionSource();
                main.CompositePig();
                await param.BonusCompositeTcs.Task;
                param.SetState(param.BonusGame_State);
            }
        }

        public class BonusGameScrollFinished: IState<SlotsPigBankFSMComponent>
        {
            private FUIPigBankMainComponent main;
            private SlotsPigBankFSMComponent param;

            public override void Enter(SlotsPigBankFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                // BonusGameUseNum minus one is the index of the spin just played, equal to i in
                // BonusGameState.Run.
                bool isHavePig = main.GetBoolHavePig(main.PigInfo_Result[param.BonusGameUseNum - 1].Result);
                await SlotsHelper.Wait(1500L);
                if (isHavePig)
                {
                    param.BonusCompositeTcs = new ETTaskCompletionSource();
                    main.CompositePig();
                    // More than 14 pigs collected ends the bonus loop; the flag is read at the top
                    // of the loop's next pass.
                    if (main.PigList.Count > 14)
                    {
                        param.IsBonusGameCompositeFinish = true;
                    }

                    await param.BonusCompositeTcs.Task;
                    await SlotsHelper.Wait(1000);
                    param.BonusGameTcs.TrySetResult();
                }
                else
                {
                    await SlotsHelper.Wait(1000);
                    // Both paths resume the bonus loop after at least 1 s.
                    param.BonusGameTcs.TrySetResult();
                }
            }
        }

        public class BonusGameFinished: IState<SlotsPigBankFSMComponent>
        {
            public override void Enter(SlotsPigBankFSMComponent param)
            {
                // Resets all bonus counters and the composite flag, then adds the bonus
                // PigInfo.Gold to ScoreWin in either branch.
                param.IsInBonusGame = false;
                param.TotalBonusGameCount = 0;
                param.FreeBonusGameCount = 0;
                param.BonusGameUseNum = 0;
                param.IsBonusGameCompositeFinish = false;
                // Inside a free game, restores free-game symbols and shows the remaining-spin
                // counter if spins are left, then completes FreeGameTcs to resume the free loop.
                // Otherwise it shows the win tip, restores normal symbols and goes to Finish,
                // which credits ScoreWin.
                if (param.IsInFreeGame)
                {
                    param.Main.ScoreWin += param.Main.PigInfo.Gold;
                    param.Main.Main.State.selectedIndex = 1;
                    param.Main.SetFreeGameSymbol();
                    if (param.TotalFreeGameCount - param.FreeGameUseNum > 0)
                    {
                        param.Main.Main.FreeGame_Times.Visible = true;
                    }

                    param.FreeGameTcs.TrySetResult();
                }
                else
                {
                    param.Main.SetTipText(E_Slots_TipState.Win);
                    param.Main.SetNormalSymbol();
                    param.Main.ScoreWin += param.Main.PigInfo.Gold;
                    param.Main.Main.State.selectedIndex = 0;
                    param.SetState(param.Finish_State);
                }

                // Runs after the branch above, so in the normal case Finish has already been
                // entered when the main-game music restarts.
                MusicSoundComponent.Instance.PlayMusic("bg_pigbank_mainGame");
            }
        }
    }
}
