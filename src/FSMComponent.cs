/*
 * Drives one slot round as a finite state machine whose state objects call back into this
 * component to move on. A normal spin goes Start or AutoStart, then ScrollFinish, then Finish,
 * then Idle or AutoStart again. Three or more TaiJi symbols branch to TurnTable, Tip, Select and
 * FreeGame, where a loop spins each free game and waits on FreeGameTcs. ScrollFinishState releases
 * that wait, or FreeGameState does on re-entry, and FreeGameFinish or the immediate settle closes
 * the loop. Big wins pause on BigWinTcs until the "PANDABigWinFinish" event completes it. The
 * counters and cancellation sources on this component are shared by every state.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public class SlotsPANDAMainFSMComponent: Component
    {
        public FUIPANDAMainComponent Main;

        public bool IsInFreeGame;

        /// <summary>
        /// Set while the free-game choice panel was opened by the player during free games;
        /// ScrollFinish and Tip check it to decide whether to reopen the select panel.
        /// </summary>
        public bool isClickFreeGameChoice;
        
        /// <summary>
        /// Free spins already consumed. The loop increments it before each spin, so remaining spins
        /// are TotalFreeGameCount minus this value.
        /// </summary>
        public int FreeGameUseNum;
  
        public int TotalFreeGameCount;
        
        public long FreeGameImmediateSettleTotalGold;
        
        /// <summary>
        /// Spin count returned by the turntable and shown by FreeGameTipState.
        /// </summary>
        public long CurrentFreeGameNum;

        public int HaveAppearTaiJiCount;

        /// <summary>
        /// TaiJi symbols on the last result, copied at the start of ScrollFinish and passed to the
        /// turntable panel.
        /// </summary>
        public int TaijICount;
        
        /// <summary>
        /// Awaited once per free spin by FreeGameState.Run. A new source is created for each spin
        /// before awaiting, so TrySetResult only ever releases the current spin.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;

        /// <summary>
        /// Created per spin only when multiple is 5 or more; ScrollFinish awaits it and
        /// PANDA_BigWinFinish completes it.
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;

        /// <summary>
        /// Result of the current spin, read by ScrollFinishState for win lines, allResult, TaiJi
        /// and isHaveFive.
        /// </summary>
        public SlotsPANDAResult SlotsPANDAResult;
        
        /// <summary>
        /// Cancelled before each new spin so the win-line animations of the previous spin stop.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource_win;
        
        /// <summary>
        /// Replaced on every ScrollFinish and used only for the 2000 ms TaiJi wait.
        /// </summary>
        public CancellationTokenSource CancellationTokenSource;
        
        public void Awake(FUIPANDAMainComponent main)
        {
            this.Main = main;
        }
        
        /// <summary>
        /// State objects below are created once and reused, so any fields they hold are overwritten
        /// on each Enter.
        /// </summary>
        private FSM<SlotsPANDAMainFSMComponent> fsm = new FSM<SlotsPANDAMainFSMComponent>();
        
        public IdleState Idle_State = new IdleState();
        public StartState Start_state = new StartState();
        public AutoStartState AutoStart_State = new AutoStartState();
        public ScrollFinishState ScrollFinish_State = new ScrollFinishState();
        public FreeGameState FreeGame_State = new FreeGameState();
        public FinishState Finish_State = new FinishState();

        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public FreeGameSelectState FreeGameSelect_State = new FreeGameSelectState();
        public FreeGameTurnTableState FreeGameTurnTable_State = new FreeGameTurnTableState();
        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();
        public FreeGameImmediateSettleState FreeGameImmediateSettle_State = new FreeGameImmediateSettleState();
        
        /// <summary>
        /// Every transition goes through here, and each call also passes Idle_State to InitState
        /// after setting the new state.
        /// </summary>
        public void SetState(IState<SlotsPANDAMainFSMComponent> state)
        {
            this.fsm.SetState(state, this);
            this.fsm.InitState(this.Idle_State);
        }
        
        /// <summary>
        /// Shared spin setup for manual and auto starts. It cancels the previous win token before
        /// StopAllMovie so pending win animations end. Settle runs with the current gold rate
        /// before the reels start, and buttons are disabled after the tip switches to Scroll.
        /// </summary>
        private void ReadyStart(FUIPANDAMainComponent main)
        {
            HaveAppearTaiJiCount = 0;
            main.ScoreWin = 0;
            main.SetCanStop(false);
            cancellationTokenSource_win?.Cancel();
            main.SlotsScrollComponent.StopAllMovie();
            SlotsPANDAHelper.Settle(main.CurrentGoldRate);
            MusicSoundComponent.Instance.StopSound();
            main.SlotsScrollComponent.Start();
            main.SetTipText(E_Slots_TipState.Scroll);
            main.DisableAllButton();
            main.YaFenCallBack();
        }

        //免费游戏结束进入下一个状态
        public void FreeGameFinish()
        {
            SetState(FreeGameFinish_State);
        }

        /// <summary>
        /// Entry point for the turntable result: it stores the count first, because
        /// FreeGameTipState displays CurrentFreeGameNum on Enter.
        /// </summary>
        public void FreeGameTurnTableFinish(int count)
        {
            CurrentFreeGameNum = count;
            SetState(FreeGameTip_State);
        }
        
        /// <summary>
        /// Called when the select panel closes. Inside free games it goes to FreeGameScrollFinish,
        /// which may reopen the panel or release the waiting spin; otherwise FreeGame_State starts
        /// the loop.
        /// </summary>
        public void FreeGameSelectOver()
        {
            //如果是免费游戏内，则不是切换进免费游戏，直接旋转即可
            if (IsInFreeGame)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_panda_freegame");
                SetState(FreeGameScrollFinish_State);
                return;
            }
            SetState(FreeGame_State);
        }

        /// <summary>
        /// Stores the server total before switching, because FreeGameImmediateSettleState reads it
        /// on Enter.
        /// </summary>
        public void FreeGameImmediateSettle(long totalGold)
        {
            FreeGameImmediateSettleTotalGold = totalGold;
            SetState(FreeGameImmediateSettle_State);
        }
        
        //空闲时
        public class IdleState: IState<SlotsPANDAMainFSMComponent>
        {
            /// <summary>
            /// Enables the in-game tool and hard keys only while idle; Exit turns both off again,
            /// so any transition out of Idle blocks them.
            /// </summary>
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                param.Main.ReadyBegin();
                param.Main.isAutoStart = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
                Game.Scene.GetComponent<HardKeyComponent>().SlotsGame_State(true);
            }

            public override void Exit(SlotsPANDAMainFSMComponent param)
            {
                param.Main.InGameToolComponent.SetIsCanOpen(false);
                Game.Scene.GetComponent<HardKeyComponent>().SlotsGame_State(false);
            }
        }

        //玩家点击开始时的状态
        public class StartState: IState<SlotsPANDAMainFSMComponent>
        {
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                param.ReadyStart(param.Main);
            }
        }

        public class AutoStartState: IState<SlotsPANDAMainFSMComponent>
        {
            private FUIPANDAMainComponent main;
            /// <summary>
            /// Ai_Component.Play returning false ends auto play. Otherwise the bet is checked
            /// against SelfGold: with a first rate of 1 and BaseScore 100, gold 80 stops auto play
            /// and raises the broke gift popup. Gold 150 against a bet of 200 lowers the bet via
            /// FindTargetIndex and spins.
            /// </summary>
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                main = param.Main;
                if (param.Main.Ai_Component.Play())
                {
              
                    if (main.YaFen > main.SelfGold)
                    {
                        //余额比最低押分倍率还少则停止
                        //如果是因为赢了金额而不足则正常继续旋转
                        if (main.SelfGold < ((PANDAYaFenRateConfig)(PANDA_DateCenter.GetRates()[0])).rate * main.BaseScore)
                        {
                            param.SetState(param.Idle_State);
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
                            return;
                        }
                        //余额已不足可押分，找到可以押分多少倍
                        main.FindTargetIndex();
                        Run(param);
                        return;
                    }
                    
                    //押分没问题，正常旋转
                    Run(param);
                    return;
                }
                
                //赢大于指定倍率退出自动模式
                param.SetState(param.Idle_State);
                param.Main.Ai_Component.StopAi();
            }
            
            public void Run(SlotsPANDAMainFSMComponent param)
            {
                // isAutoStart is set before ReadyStart so later states, such as FinishState, know
                // to continue automatically.
                main.isAutoStart = true;
                param.ReadyStart(param.Main);
                main.AutoGameBeginCallBack();
            }
        }

        public class ScrollFinishState : IState<SlotsPANDAMainFSMComponent>
        {
            private FUIPANDAMainComponent main;

            private SlotsPANDAMainFSMComponent param;
            
            /// <summary>
            /// Both cancellation sources are renewed on each entry; the win token is handed to Run
            /// so ReadyStart or the free-game loop can cancel this spin's animations.
            /// </summary>
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                main = param.Main;
                this.param = param;
                param.CancellationTokenSource = new CancellationTokenSource();
                param.cancellationTokenSource_win = new CancellationTokenSource();
                Run(param.cancellationTokenSource_win.Token).Coroutine();
            }

            /// <summary>
            /// The tip text, win animations, score tally and big-win wait are sequenced here. A
            /// TaiJi count above 2 then leads to the turntable, a free game to
            /// FreeGameScrollFinish, and anything else to Finish. multiple is win gold over bet,
            /// for example 300 / 100 = 3: under 5 the score board counts up, and 5 or more opens
            /// the big-win panel.
            /// </summary>
            public async ETVoid Run(CancellationToken cancellationToken_win)
            {
                SlotsPANDAResult result = param.SlotsPANDAResult;
                param.TaijICount = param.SlotsPANDAResult.TaiJi.Count;
                await SlotsHelper.Wait(300);
                float multiple = (float)main.SlotsInfo.Gold / main.YaFen;
                if (!param.IsInFreeGame)
                {
                    main.OpenStop();
                } 
                // The no-win tip is skipped in free games, on TaiJi triggers and in auto play.
                if (main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame && result.TaiJi.Count < 3 && !main.isAutoStart)
                {
                    main.SetTipText(E_Slots_TipState.AutoNoWin);
                }
                //中奖
                if (result.result.Count > 0)
                {
                    PlayWinMusic(multiple);
                    if (result.isHaveFive)
                    {
                        FUIPANDAWuLianComponent fuiPandaWuLianComponent = Game.Scene.GetComponent<FUIPANDAWuLianComponent>();
                        fuiPandaWuLianComponent.SetData();
                    }
                    main.SlotsScrollComponent.isStopMovie = false;
                    // Small wins count up the score here, while wins of 5 times or more are added
                    // after the big-win panel closes.
                    if (multiple < 5)
                    {
                        //计分板赢分
                        main.SetTipText(E_Slots_TipState.Win);
                        AddGold(main.SlotsInfo.Gold, multiple).Coroutine();

                        await PlayWin(result, cancellationToken_win);

                        if (result.isHaveFive)
                        {
                            await SlotsHelper.Wait(1000);
                        }
                    }
                    else if (result.isHaveFive)
                    {
                        await PlayWin(result, cancellationToken_win);
                        await SlotsHelper.Wait(500);
                        Game.Scene.GetComponent<FUISlots_WinComponent>()?.SetData(main.SlotsInfo.Gold, Convert.ToInt32(multiple), "Slots_PANDA_Game");
                        param.BigWinTcs = new ETTaskCompletionSource();
                    }
                    else
                    {
                        Game.Scene.GetComponent<FUISlots_WinComponent>()?.SetData(main.SlotsInfo.Gold, Convert.ToInt32(multiple), "Slots_PANDA_Game");
                        param.BigWinTcs = new ETTaskCompletionSource();
                        
                        await PlayWin(result, cancellationToken_win);
                        await SlotsHelper.Wait(500);
                    }
                }
                else if (multiple >= 5)
                {
                    Game.Scene.GetComponent<FUISlots_WinComponent>()?.SetData(main.SlotsInfo.Gold, Convert.ToInt32(multiple), "Slots_PANDA_Game");
                    param.BigWinTcs = new ETTaskCompletionSource();
                }
                // Both paths above created BigWinTcs for this spin, with or without a win line.
                if (multiple >= 5)
                {
                    await param.BigWinTcs.Task;
                    //计分板赢分
                    main.SetTipText(E_Slots_TipState.Win);
                    // In free games the tally animates through AddGold; in the base game ScoreWin
                    // is added at once, and FinishState then credits it.
                    if (param.IsInFreeGame)
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_panda_freegame");
                        await AddGold(main.SlotsInfo.Gold, multiple);
                    }
                    else
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_panda_main");
                        main.ScoreWin += main.SlotsInfo.Gold;
                        PlayWinMusic(multiple);
                    }
                    await SlotsHelper.Wait(1000);
                }
                if (result.TaiJi.Count > 2)
                {
                    main.SlotsScrollComponent.StopAllMovie();
                    main.SlotsScrollComponent.isStopMovie = false;
                    MusicSoundComponent.Instance.PlaySound("sound_panda_taiji", 1f);
                    main.SlotsScrollComponent.PlayAllWinAsync(result.TaiJi, cancellationToken_win, true).Coroutine();
                    // The 2000 ms wait uses the other token so cancelling win animations does not
                    // cut short the TaiJi display.
                    await TimerComponent.Instance.WaitAsync(2000, param.CancellationTokenSource.Token);
                    //文案
                    main.SetTipText(E_Slots_TipState.Win);
                    param.SetState(param.FreeGameTurnTable_State);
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

            /// <summary>
            /// Picks a sound by multiple: 2 to under 5 plays win_3, 1 to under 2 plays win_2, and
            /// above 0 to under 1 plays win_1. At 5 or more nothing plays, because the big-win
            /// panel takes over.
            /// </summary>
            private void PlayWinMusic(float multiple)
            {
                if (multiple >= 5)
                {
                    return;
                }

                if (multiple >= 2 && multiple < 5)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_panda_win_3");
                    return;
                }
                if (multiple >= 1)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_panda_win_2");
                    return;
                }
                if (multiple > 0)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_panda_win_1");
                }
            }
            /// <summary>
            /// Tweens ScoreWin linearly over 1 second. The setter truncates double to long, so
            /// onComplete writes the exact end value, for example 100 + 50 = 150. It waits 1000 ms
            /// regardless of time scale, and zero or negative wins skip the tween.
            /// </summary>
            private async ETTask AddGold(long winGold, float multiple)
            {
                PlayWinMusic(multiple);
                if (winGold > 0)
                {
                    double score = (double) main.ScoreWin;
                    var tween = DOTween.To(() => score, a => main.ScoreWin = (long) a, (double) main.ScoreWin + winGold, 1f).SetEase(Ease.Linear);
                    tween.timeScale = SlotsHelper.SlotsTimeScale;
                    long finalValue = main.ScoreWin + winGold;
                    tween.onComplete = () =>
                    {
                        main.ScoreWin = finalValue;
                    };
                    await SlotsHelper.Wait(1000);
                }
            }

            /// <summary>
            /// With more than one win line, all cells animate first and then the line animation
            /// runs unawaited; a single line only runs the all-cells animation with the last flag
            /// true.
            /// </summary>
            private async ETTask PlayWin(SlotsPANDAResult result, CancellationToken cancellationToken)
            {
                if (result.result.Count > 1)
                {
                    await main.SlotsScrollComponent.PlayAllWinAsync(result.allResult, cancellationToken, false);
                    //中奖区域动画
                    main.SlotsScrollComponent.PlayWinAsync(result.result, cancellationToken).Coroutine();
                }
                else
                {
                    //投入动画
                    await main.SlotsScrollComponent.PlayAllWinAsync(result.allResult, cancellationToken,true);
                }
            }
        }

        public class FinishState:IState<SlotsPANDAMainFSMComponent>
        {
            private SlotsPANDAMainFSMComponent param;
            
            /// <summary>
            /// The ScoreWin gathered during the spin is credited here, before Run decides what
            /// happens next.
            /// </summary>
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                this.param = param;
                param.Main.AddGold(param.Main.ScoreWin);
                Run().Coroutine();
            }

            public async ETVoid Run()
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticeId);
                if (param.Main.IsReconnectFreeGame)
                {
                    param.Main.IsReconnectFreeGame = false;
                    param.Main.ResetYaFen();
                }
                // Auto play continues after 200 ms only if both the flag and the AI are still
                // running; otherwise the machine returns to Idle.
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

        public class FreeGameSelectState: IState<SlotsPANDAMainFSMComponent>
        {
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                FUIPANDAFreeGameComponent fuiPandaFreeGameComponent = Game.Scene.GetComponent<FUIPANDAFreeGameComponent>();
                // Passes remaining spins, the gold rate, and whether no free spin has been used
                // yet.
                fuiPandaFreeGameComponent?.SetData(param.TotalFreeGameCount - param.FreeGameUseNum, param.Main.CurrentGoldRate, param.FreeGameUseNum == 0);
            }
        }

        public class FreeGameTurnTableState: IState<SlotsPANDAMainFSMComponent>
        {
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                param.Main.Ai_Component.UpdateSpeicalGame();
                FUIPANDATurnTableComponent fuiPandaTurnTableComponent = Game.Scene.GetComponent<FUIPANDATurnTableComponent>();
                fuiPandaTurnTableComponent?.SetData(param.TaijICount);
            }
        }
        
        public class FreeGameTipState : IState<SlotsPANDAMainFSMComponent>
        {
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                param.Main.FuiPANDAMain.FreeGameAdd.timesText.text = param.CurrentFreeGameNum.ToString();
                MusicSoundComponent.Instance.PlaySound("sound_panda_freegame_times");
                // The next state is chosen only after the FreeGameAdd_2 animation finishes.
                param.Main.FuiPANDAMain.FreeGameAdd_2.Play(() =>
                {
                    //免费游戏状态下，且不是当前处于选关界面，或接在线补发断线重连
                    if ((param.IsInFreeGame && !param.isClickFreeGameChoice) || param.Main.IsReconnectSecondFreeGame)
                    {
                        param.Main.IsReconnectSecondFreeGame = false;
                        param.SetState(param.FreeGame_State);
                    }
                    else
                    {
                        param.SetState(param.FreeGameSelect_State);
                    }
                });

            }
        }
        
        public class FreeGameState: IState<SlotsPANDAMainFSMComponent>
        {
            private SlotsPANDAMainFSMComponent param;
            private FUIPANDAMainComponent main;
            private int UsedNum;
            
            /// <summary>
            /// On re-entry during free games it only refreshes the counter and releases the pending
            /// spin; the first entry switches visuals and music, then starts the loop.
            /// </summary>
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                if (param.IsInFreeGame)
                {
                    main.FuiPANDAMain.Slots_BottomMenu.FreeGame.add.Play();
                    main.FuiPANDAMain.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    UsedNum = param.FreeGameUseNum;
                    param.FreeGameTcs.TrySetResult();
                    return;
                }
                main.EnterFreeGame();
                param.IsInFreeGame = true;
                main.SlotsScrollComponent.StopAllMovie();
                main.FuiPANDAMain.Bg.selectedIndex = 1;
                MusicSoundComponent.Instance.PlayMusic("bg_panda_freegame");
                Run().Coroutine();
            }
            
            public async ETVoid Run()
            {
                main.FuiPANDAMain.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                UsedNum = param.FreeGameUseNum;
                // The bound is re-read on each pass, so spins added to TotalFreeGameCount while
                // the loop waits extend it. Starting at FreeGameUseNum lets a resumed session
                // continue, for example at 4 of 10.
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    // 上一次的动画中断
                    param.cancellationTokenSource_win?.Cancel();
                    param.Main.SlotsScrollComponent.StopAllMovie();
                    //  上一次剩余的时间播放可能是赢的声音，需要停止
                    MusicSoundComponent.Instance.StopSound();
                    //开始滚动
                    main.SlotsScrollComponent.Start();
                    param.HaveAppearTaiJiCount = 0;
                    //请求保存分轴
                    SlotsPANDAHelper.RequestFreeGameInfoAsync().Coroutine();
                    // The count is incremented before awaiting the spin, so remaining shows 9/10
                    // during the first spin of 10.
                    param.FreeGameUseNum++;
                    //改变倍率选择以及次数
                    main.UpdateEnterFreeGameSelectState(param.TotalFreeGameCount - param.FreeGameUseNum);
                    //摇奖后再扣除，但不增加文字保持更新
                    main.FuiPANDAMain.Slots_BottomMenu.FreeGame.add.Play();
                    main.FuiPANDAMain.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }
                // After the last spin the free-game win panel shows the accumulated ScoreWin;
                // leaving free games goes through FreeGameFinish.
                await SlotsHelper.Wait(1000);
                FUIPANDAFreeGameWinComponent fuiPandaFreeGameWinComponent = Game.Scene.GetComponent<FUIPANDAFreeGameWinComponent>();
                fuiPandaFreeGameWinComponent.SetData(main.ScoreWin, param.TotalFreeGameCount);
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound("sound_panda_freegame_settle");
            }
        }

        public class FreeGameScrollFinishState : IState<SlotsPANDAMainFSMComponent>
        {
            /// <summary>
            /// Example: with a total of 30 and 8 used, 22 remain, so the select panel reopens once,
            /// because the flag is cleared. Otherwise the waiting spin is released.
            /// </summary>
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                //免费旋转中手动选择过免费次数，且剩余免费次数不少于20自动弹出免费次数界面
                if (param.isClickFreeGameChoice && param.TotalFreeGameCount - param.FreeGameUseNum >= 20)
                {
                    param.isClickFreeGameChoice = false;
                    param.SetState(param.FreeGameSelect_State);
                    return;
                }
                param.FreeGameTcs.TrySetResult();
            }
        }
        
        public class FreeGameFinishState: IState<SlotsPANDAMainFSMComponent>
        {
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                // All free-game counters are zeroed before leaving, so the next trigger starts
                // from 0 used.
                param.HaveAppearTaiJiCount = 0;
                param.IsInFreeGame = false;
                param.isClickFreeGameChoice = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.CurrentFreeGameNum = 0;
                param.FreeGameImmediateSettleTotalGold = 0;
                param.Main.UpdateEnterFreeGameSelectState(0);
                param.Main.ExitFreeGame();
                //进入自动旋转时断线，进入免费游戏断线，退出免费游戏下自动还是true，此时退出免费游戏进入自动旋转状态
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }
                // FinishState then credits ScoreWin and picks Idle or auto play; the background
                // index is reset only after that transition is set.
                param.SetState(param.Finish_State);
                param.Main.FuiPANDAMain.Bg.selectedIndex = 0;
            }
        }

        public class FreeGameImmediateSettleState : IState<SlotsPANDAMainFSMComponent>
        {
            private FUIPANDAMainComponent main;
            
            public override void Enter(SlotsPANDAMainFSMComponent param)
            {
                main = param.Main;
                // ScoreWin is replaced, not added to, by the server total, and the counter shows 0
                // remaining before the win panel opens.
                main.ScoreWin = param.FreeGameImmediateSettleTotalGold;
                main.UpdateEnterFreeGameSelectState(0);
                main.FuiPANDAMain.Slots_BottomMenu.FreeGame.self.text = $"{0}/{param.TotalFreeGameCount}";
                FUIPANDAFreeGameWinComponent fuiPandaFreeGameWinComponent = Game.Scene.GetComponent<FUIPANDAFreeGameWinComponent>();
                fuiPandaFreeGameWinComponent.SetData(main.ScoreWin, param.TotalFreeGameCount);
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound("sound_panda_freegame_settle");
            }
        }
    }

    [Event("PANDABigWinFinish")]
    public class PANDA_BigWinFinish : AEvent
    {
        /// <summary>
        /// Completes BigWinTcs so ScrollFinishState resumes after its big-win wait; TrySetResult
        /// tolerates an already completed source.
        /// </summary>
        public override void Run()
        {
            Game.Scene.GetComponent<FUIPANDAMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
        }
    }
}
