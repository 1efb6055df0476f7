/*
 * Runs one FFF slot round as a state machine whose state objects all share this component's
 * fields. A spin enters StartState or AutoStartState, which call ReadyStart to reset the view,
 * send the settle request and start the reels. ScrollFinishState then plays line, big-win and
 * free-game effects and moves on to FinishState, FreeGameTipState or FreeGameScrollFinishState.
 * FreeGameState runs the free spins as a loop that waits on FreeGameTcs once per spin, and
 * FreeGameFinishState clears the counters and hands back to FinishState. BigWinTcs and FreeGameTcs
 * are the points where outside events or other states release an awaiting state.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using System;
using System.Threading;

namespace ETHotfix
{
    public class SlotsFFFMainFSMComponent : Component
    {
        #region 引用字段
        public FUIFFFMainComponent Main;//针对自定义组件 需要一个主类型的引用
        #endregion
        #region 基本变量
        /// <summary>
        /// Set true on the first FreeGameState entry and cleared in FreeGameFinishState;
        /// ScrollFinishState uses it to pick the free-game ending, the tween-based gold add and to
        /// skip opening the stop button.
        /// </summary>
        public bool IsInFreeGame = false;
        /// <summary>
        /// Free spins already started in the current free game, bumped once per loop pass in
        /// FreeGameState.Run; with TotalFreeGameCount it forms the "remaining/total" label, e.g.
        /// total 10 and used 3 shows "7/10".
        /// </summary>
        public int FreeGameUseNum;
        /// <summary>
        /// Sum of FreeGameCount over every trigger in this free game, reset to 0 in
        /// FreeGameFinishState; a retrigger raises it while the loop runs, so the loop bound grows.
        /// </summary>
        public int TotalFreeGameCount;
        /// <summary>
        /// Recreated before each free spin is awaited; FreeGameScrollFinishState or a retriggering
        /// FreeGameState entry completes it to release the next loop pass.
        /// </summary>
        public ETTaskCompletionSource FreeGameTcs;
        /// <summary>
        /// Created in ScrollFinishState whenever a full-board win (Overall &gt; 0) or a win of 5x
        /// the bet or more is shown; FFFBigWinFinish completes it so the round can go on.
        /// </summary>
        public ETTaskCompletionSource BigWinTcs;
        /// <summary>
        /// Result of the current spin; ScrollFinishState, ScrollFa_GuangState and FreeGameTipState
        /// all read it, so it has to hold the new result before they are entered.
        /// </summary>
        public SlotsFFFResult SlotsFFFResult;
        /// <summary>
        /// Replaced on each ScrollFinishState entry; ReadyStart, a free-game trigger and each free
        /// spin cancel it to signal the effects and waits of the round before. FinishState reads
        /// its Token, so a ScrollFinishState entry has to come first.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Number of the next line sound, counted from 1 up to 9 by PlaySound.
        /// </summary>
        public int LineCount;
        /// <summary>
        /// False while idle, set true by IdleState.Exit, so it is true in every other state.
        /// </summary>
        public bool isRunState;
        #endregion


        #region 状态


        /// <summary>
        /// Holds the current state. Each state below is one instance reused for every entry, so its
        /// cached main/param fields are overwritten on each Enter.
        /// </summary>
        FSM<SlotsFFFMainFSMComponent> fsm = new FSM<SlotsFFFMainFSMComponent>();
        public IdleState Idle_State = new IdleState();
        public StartState Start_state = new StartState();
        public AutoStartState AutoStart_State = new AutoStartState();
        public ScrollFinishState ScrollFinish_State = new ScrollFinishState();
        public FreeGameState FreeGame_State = new FreeGameState();
        public FinishState Finish_State = new FinishState();
        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();

        public ScrollFa_GuangState scrollFa_Guang = new ScrollFa_GuangState();
        /// <summary>
        /// Plays the Fa_Guang sound once, then a PlayFa_Guang effect for each entry in the result's
        /// Fa_Guang list; it never changes state by itself.
        /// </summary>
        public class ScrollFa_GuangState : IState<SlotsFFFMainFSMComponent>
        {
            private FUIFFFMainComponent main;
            private SlotsFFFMainFSMComponent param;
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                main = param.Main;
                this.param = param;
                MusicSoundComponent.Instance.PlaySound("sound_fff_Fa_Guang", 1);
                Run();
            }

            void Run()
            {
                SlotsFFFResult result = param.SlotsFFFResult;
                if (result.Fa_Guang.Count > 0)
                {
                    foreach (var item in result.Fa_Guang)
                    {
                        main.SlotsScrollComponent.PlayFa_Guang(item);
                    }
                }
            }
        }
        /// <summary>
        /// Enter ends auto mode and lets the in-game tool open; Exit undoes both, so leaving Idle
        /// for any state locks the tool until Idle is entered again.
        /// </summary>
        public class IdleState : IState<SlotsFFFMainFSMComponent>
        {
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                param.Main.ReadyBegin();
                param.Main.isAutoStart = false;
                param.isRunState = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            public override void Exit(SlotsFFFMainFSMComponent param)
            {
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
        }

        /// <summary>
        /// Manual spin: only ReadyStart runs, and isAutoStart stays false as IdleState left it.
        /// </summary>
        public class StartState : IState<SlotsFFFMainFSMComponent>
        {
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                param.ReadyStart(param.Main);
            }


        }

        /// <summary>
        /// Asks Ai_Component.Play whether another auto spin may run; if not, it goes back to Idle
        /// and stops the AI. In Mianfei rooms only the bet against totalGold is checked, while
        /// other rooms branch on E_Bet_State.
        /// </summary>
        public class AutoStartState : IState<SlotsFFFMainFSMComponent>
        {
            private FUIFFFMainComponent main;
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                main = param.Main;
                if (param.Main.Ai_Component.Play())
                {
                    if(RoomHelper.CurrentRoomType == E_SlotRoomType.Mianfei)
                    {
                        // E.g. YaFen 500 and totalGold 400 stops auto play; the popup flag is true
                        // only when totalGold is below VIPHelper.ReliefLimit.
                        if (main.YaFen > main.totalGold)
                        {
                            //金币不足-停止自动
                            param.SetState(param.Idle_State);
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
                        }
                        else
                        {
                            Run(param);
                        }
                    }
                    else
                    {
                        switch (main.E_Bet_State)
                        {
                            case E_Bet_State.Normal:
                                Run(param);
                                break;
                            // The locked states show popups, stop auto-play and go back to
                            // Idle.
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
                    param.SetState(param.Idle_State);
                    param.Main.Ai_Component.StopAi();
                }
            }

            /// <summary>
            /// isAutoStart is set before ReadyStart so that FinishState later sees auto mode and
            /// chains back into AutoStartState.
            /// </summary>
            public void Run(SlotsFFFMainFSMComponent param)
            {
                main.isAutoStart = true;
                param.ReadyStart(param.Main);
                main.AutoGameBeginCallBack();
            }
        }

        /// <summary>
        /// Enter stores a fresh CancellationTokenSource on the shared component so that ReadyStart
        /// or a free-game trigger can cancel this round's waits and effects.
        /// </summary>
        public class ScrollFinishState : IState<SlotsFFFMainFSMComponent>
        {
            private FUIFFFMainComponent main;
            private SlotsFFFMainFSMComponent param;
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                main = param.Main;
                this.param = param;
                param.cancellationTokenSource = new CancellationTokenSource();
                Run(param.cancellationTokenSource.Token).Coroutine();
            }

            /// <summary>
            /// Order: short pause, Fa_Copy effect, no-win tip, win display by type, wait for a
            /// big-win view to close, credit the win, then the free-game trigger or the next state.
            /// </summary>
            public async ETVoid Run(CancellationToken cancellationToken)
            {
                SlotsFFFResult result = param.SlotsFFFResult;//结果信息大类
                await SlotsHelper.Wait(300, cancellationToken);
                if (!param.IsInFreeGame)
                {
                    main.OpenStop();
                }

                //Fa_Copy
                if (result.GoldFa.Count > 0)
                {
                    // The copy effect and its 6000 ms wait run only with at least one Fa_Guang or
                    // two or more GoldFa; one GoldFa and no Fa_Guang skips both.
                    if (result.Fa_Guang.Count > 0 || result.GoldFa.Count > 1)
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_fff_Fa_Copy");
                        foreach (var item in result.GoldFa)
                        {
                            main.SlotsScrollComponent.PlayFa_Copy(item, cancellationToken);
                        }
                        await SlotsHelper.Wait(3000 * 2, cancellationToken);
                    }

                }

                //如果没有赢得金币，显示赢分不足
                if (main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame && result.ShiZhi.Count < 3 && !main.isAutoStart)
                {
                    main.SetTipText(E_Slots_TipState.AutoNoWin);
                }
                // Integer division happens before the conversion: Gold 2500 with YaFen 500 gives
                // 5, a big win, while Gold 2400 gives 4, a normal win.
                int multiple = Convert.ToInt32(main.SlotsInfo.Gold / main.YaFen);//赢分倍率
                //出现大赢
                if (result.resultDic.Count > 0)
                {
                    if (param.Main.SlotsInfo.Overall > 0)
                    {
                        // Started without awaiting, so the sound, lamps and full-win effect play
                        // while the view's data is set.
                        DelayPlayAllWinMusic(param.Main.SlotsInfo.Overall).Coroutine();
                        if (param.Main.SlotsInfo.Overall == 7 || param.Main.SlotsInfo.Overall == 8)
                        {
                            FUIFFFAllWinComponent fUIFFF_AllWinComponent = Game.Scene.GetComponent<FUIFFFAllWinComponent>();
                            fUIFFF_AllWinComponent.SetData(E_FFF_AllWinType.js_cs, main.SlotsInfo.Gold);
                        }
                        else if (param.Main.SlotsInfo.Overall == 11 || param.Main.SlotsInfo.Overall == 10 )
                        {
                            FUIFFFAllWinComponent fUIFFF_AllWinComponent = Game.Scene.GetComponent<FUIFFFAllWinComponent>();
                            fUIFFF_AllWinComponent.SetData(E_FFF_AllWinType.js_f, main.SlotsInfo.Gold);

                        }
                        else
                        { 
                        FUIFFFAllWinComponent fUIFFF_AllWinComponent = Game.Scene.GetComponent<FUIFFFAllWinComponent>();
                            fUIFFF_AllWinComponent.SetData(E_FFF_AllWinType.js, main.SlotsInfo.Gold);
                        }

                        param.BigWinTcs = new ETTaskCompletionSource();
                    }
                    else if (multiple >= 5)
                    {
                        //大赢
                        FUISlots_WinComponent fUISlots_WinComponent = Game.Scene.GetComponent<FUISlots_WinComponent>();
                        // Big win with lines: PlayWin runs with isBigWin true so per-line amounts
                        // are not added to ScoreWin; the whole Gold is added once below.
                        fUISlots_WinComponent?.SetData(main.SlotsInfo.Gold, multiple, "Slots_FFF_Game");
                        param.BigWinTcs = new ETTaskCompletionSource();
                        await PlayWin(result, true, cancellationToken);
                    }
                    else
                    {
                        // Normal win: PlayWin adds each line's amount to ScoreWin as it plays, and
                        // the block below is skipped because multiple is under 5.
                        main.SetTipText(E_Slots_TipState.Win);
                        await PlayWin(result, false, cancellationToken);
                    }
                }
                else if (multiple >= 5)
                {
                    // Win of 5x or more without lines: the big-win view shows with no line
                    // animation.
                    Game.Scene.GetComponent<FUISlots_WinComponent>()?.SetData(main.SlotsInfo.Gold, multiple, "Slots_FFF_Game");
                    param.BigWinTcs = new ETTaskCompletionSource();
                }
                // Both paths waited on here created BigWinTcs above, with or without win lines; the
                // wait holds until the big-win view sends FFFBigWinFinish.
                if (param.Main.SlotsInfo.Overall > 0 || multiple >= 5)
                {
                    await param.BigWinTcs.Task;//等待大赢消失
                    main.SetTipText(E_Slots_TipState.Win);
                    // In free games the win is tweened onto ScoreWin; otherwise it is added at
                    // once. E.g. Gold 3000 with YaFen 500 (6x) adds 3000 exactly once.
                    if (param.IsInFreeGame)
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_fff_freeGame");
                        await AddGold(main.SlotsInfo.Gold, cancellationToken);
                    }
                    else
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_fff_mainGame");
                        main.ScoreWin += main.SlotsInfo.Gold;
                    }

                }



                //出现3个及以上时 触发免费游戏
                if (result.ShiZhi.Count >= 3)
                {
                    // Cancels the token this Run has been using, signalling the effects started
                    // with it such as Fa_Copy and PlayAllWin; the 2000 ms wait below is given no
                    // token.
                    param.cancellationTokenSource?.Cancel();
                    main.SlotsScrollComponent.HideAllMovie(true);
                    main.lampsComponent.StopPlay();
                    MusicSoundComponent.Instance.PlaySound("sound_fff_trigger_freegame");
                    main.SlotsScrollComponent.PlayShiZi(result.ShiZhi);
                    await SlotsHelper.Wait(2000);//停留2s
                    main.SetTipText(E_Slots_TipState.Win);
                    // FreeGameTipState only shows the award; FreeGame_State is entered later by
                    // the FFF_FreeGame event.
                    param.SetState(param.FreeGameTip_State);
                }
                else
                {
                    //普通出结果
                    if (param.IsInFreeGame || param.Main.isAutoStart)
                    {
                        // In free or auto rounds a winning spin pauses 1500 ms so the result stays
                        // on screen before the next spin.
                        if (main.SlotsInfo.Gold > 0)
                        {
                            await SlotsHelper.Wait(1500);
                        }
                    }
                    if (param.IsInFreeGame)
                    {
                        // FreeGameScrollFinishState completes FreeGameTcs, so the free-spin loop
                        // moves on; outside free games FinishState credits the win.
                        param.SetState(param.FreeGameScrollFinish_State);
                    }
                    else
                    {
                        param.SetState(param.Finish_State);
                    }
                }

            }

            private async ETTask PlayWin(SlotsFFFResult result, bool isBigWin, CancellationToken cancellationToken)
            {

                // Reset so that the first line of every spin plays sound_fff_line_1.
                param.LineCount = 1;
                foreach (var item in result.resultDic)
                {
                    long multiple = SlotsFFFHelper.GetLineGetMultiply(item.Value, result.finalResult) * main.YaFen / 9;
                    main.lampsComponent.PlayLamp(item.Key, multiple);
                    main.SlotsScrollComponent.PlayWin(item.Value);
                    PlaySound();
                    if (!isBigWin)
                    {
                        main.ScoreWin += multiple;
                    }
                    await SlotsHelper.Wait(400, cancellationToken);
                }
                PlayAllWin(result, cancellationToken).Coroutine();
            }

            /// <summary>
            /// Plays line sounds 1 to 9, then repeats 9: twelve lines play 1 through 9 and then 9
            /// three more times.
            /// </summary>
            private void PlaySound()
            {
                MusicSoundComponent.Instance.PlaySound("sound_fff_line_" + param.LineCount.ToString());
                if (param.LineCount < 9)
                {
                    param.LineCount++;
                }
            }
            /// <summary>
            /// After 700 ms, stops the line lamps and shows every winning cell from allResult at
            /// once.
            /// </summary>
            private async ETVoid PlayAllWin(SlotsFFFResult result, CancellationToken cancellationToken)
            {
                await SlotsHelper.Wait(700, cancellationToken);
                MusicSoundComponent.Instance.PlaySound("sound_fff_item_win");
                main.lampsComponent.StopPlay();
                main.SlotsScrollComponent.PlayAllWin(result.allResult);
            }

            /// <summary>
            /// Tweens the shown ScoreWin from its current value to value plus winGold over 1 s,
            /// with each step cut down to long from a double copy. After the 1000 ms wait,
            /// finalValue, which comes from the long values alone, is written over it.
            /// </summary>
            private async ETTask AddGold(long winGold, CancellationToken cancellationToken)
            {
                double changeValue = main.ScoreWin;
                var newValue = changeValue + winGold;
                long finalValue = main.ScoreWin + winGold;

                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold");
                DOTween.To(() => changeValue, value =>
                {
                    main.ScoreWin = (long)value; //UI显示
                }, newValue, 1.0f).SetEase(Ease.Linear);
                await SlotsHelper.Wait(1000, cancellationToken);
                main.ScoreWin = finalValue;//金币精准显示
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold_over");
            }
            /// <summary>
            /// Lights the full lamps, plays the sound named after Overall cast to E_FFF_CardType
            /// 300 ms later, then after another 800 ms turns the lamps off and plays the full-win
            /// effect.
            /// </summary>
            private async ETVoid DelayPlayAllWinMusic(int result)
            {

                main.lampsComponent.PlayFullLamps();
                await SlotsHelper.Wait(300);
                MusicSoundComponent.Instance.PlaySound("sound_fff_AllWin_" + ((E_FFF_CardType)result).ToString());
                await SlotsHelper.Wait(800);
                main.lampsComponent.StopPlayFullLamps();
                main.SlotsScrollComponent.PlayFullWin();
            }
        }

        /// <summary>
        /// Enter credits ScoreWin to the player's gold before Run decides whether auto play goes
        /// on; it needs the token source that ScrollFinishState created.
        /// </summary>
        public class FinishState : IState<SlotsFFFMainFSMComponent>
        {
            private SlotsFFFMainFSMComponent param;
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                this.param = param;
                param.Main.AddGold(param.Main.ScoreWin);
                Run(param.cancellationTokenSource.Token).Coroutine();
            }

            public async ETVoid Run(CancellationToken cancellationToken)
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticeId);//处理到账通知
                if (param.Main.IsReconnectFreeGame)
                {
                    // Cleared so that the next free game waits its 1000 ms opening pause again in
                    // FreeGameState.Run.
                    param.Main.IsReconnectFreeGame = false;
                }
                // Auto play continues only if the spin was automatic and the AI is still running;
                // a 200 ms gap comes before the next auto spin.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {

                    await SlotsHelper.Wait(200, cancellationToken);
                    param.SetState(param.AutoStart_State);

                }
                else
                {
                    param.SetState(param.Idle_State);
                }

            }


        }

        /// <summary>
        /// Adds the new award to the running total, updates the AI and shows the free-game view
        /// with the count; it never changes state itself. E.g. a retrigger of 5 during a 10-spin
        /// game makes the total 15.
        /// </summary>
        public class FreeGameTipState : IState<SlotsFFFMainFSMComponent>
        {
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                MusicSoundComponent.Instance.PlaySound("sound_fff_freegame_tip");
                param.TotalFreeGameCount = param.TotalFreeGameCount + param.SlotsFFFResult.FreeGameCount;//计算本次赠送的免费游戏数
                param.Main.Ai_Component.UpdateSpeicalGame();
                FUIFFF_FreeGameComponent fUIFFF_FreeGameComponent = Game.Scene.GetComponent<FUIFFF_FreeGameComponent>();
                fUIFFF_FreeGameComponent.SetData(param.SlotsFFFResult.FreeGameCount);

            }
        }

        /// <summary>
        /// Handles two cases through one shared instance: the first entry sets IsInFreeGame and
        /// starts the Run loop, while a retrigger entry only refreshes the label and completes
        /// FreeGameTcs, letting the already running loop go on with the larger total.
        /// </summary>
        public class FreeGameState : IState<SlotsFFFMainFSMComponent>
        {
            private SlotsFFFMainFSMComponent param;
            private FUIFFFMainComponent main;
            private int UsedNum;
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                if (param.IsInFreeGame)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_fff_trigger_freeGame_again");
                    //免费游戏中免费次数再次触发
                    UsedNum = param.FreeGameUseNum;
                    param.Main.FuiFFFMain.Slots_BottomMenu.FreeGame.add.Play();
                    // E.g. total 15 after a retrigger with 4 used shows "11/15".
                    param.Main.FuiFFFMain.Slots_BottomMenu.FreeGame.self.text = $"{(param.TotalFreeGameCount - param.FreeGameUseNum)}/{param.TotalFreeGameCount}";
                    param.FreeGameTcs.TrySetResult();
                }
                else
                {
                    //进入免费游戏
                    param.IsInFreeGame = true;
                    param.Main.FuiFFFMain.Bg.selectedIndex = 1;
                    main.SlotsScrollComponent.HideAllMovie(false);
                    main.lampsComponent.StopPlay();
                    MusicSoundComponent.Instance.PlayMusic("bg_fff_freeGame");
                    Run().Coroutine();

                }

            }

            /// <summary>
            /// Runs one pass per remaining free spin, then shows the free-game total with ScoreWin
            /// and puts the background back; the loop does not reset ScoreWin between spins.
            /// </summary>
            public async ETVoid Run()
            {

                param.Main.FuiFFFMain.Slots_BottomMenu.FreeGame.self.text = $"{(param.TotalFreeGameCount - param.FreeGameUseNum)}/{param.TotalFreeGameCount}";
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                // After a reconnect the opening pause is skipped.
                if (!param.Main.IsReconnectFreeGame)
                {
                    await SlotsHelper.Wait(1000);
                }

                UsedNum = param.FreeGameUseNum;
                // Starts from the spins already used and rereads TotalFreeGameCount on each pass,
                // so total 10 with 3 used runs 7 passes, and a retrigger adds passes.
                for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    MusicSoundComponent.Instance.StopSound();
                    param.cancellationTokenSource?.Cancel();
                    main.SlotsScrollComponent.FreeGameStart();
                    main.SlotsScrollComponent.HideAllMovie(false);
                    main.lampsComponent.StopPlay();
                    // The request is not awaited; the spin's end arrives through FreeGameTcs.
                    SlotsFFFHelper.RequestFreeGameInfoAsync().Coroutine();
                    // Counted before the label is updated, so the first of 10 spins shows "9/10".
                    param.FreeGameUseNum++;

                    param.Main.FuiFFFMain.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.FuiFFFMain.Slots_BottomMenu.FreeGame.self.text = $"{(param.TotalFreeGameCount - param.FreeGameUseNum)}/{param.TotalFreeGameCount}";
                    // A new source is made before awaiting so that the completion from the
                    // previous spin does not release this one.
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;

                }
                await SlotsHelper.Wait(1000);
                FUIFFF_FreeGameWinComponent fUIFFF_FreeGameWinComponent = Game.Scene.GetComponent<FUIFFF_FreeGameWinComponent>();

                fUIFFF_FreeGameWinComponent?.SetData(main.ScoreWin);

                MusicSoundComponent.Instance.PlayMusic("bg_fff_freeGame_Settle");
                param.Main.FuiFFFMain.Bg.selectedIndex = 0;
            }
        }


        public class FreeGameScrollFinishState : IState<SlotsFFFMainFSMComponent>
        {
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                // Releases the free-spin loop for its next pass, or to its end when no spins
                // remain.
                param.FreeGameTcs.TrySetResult();
            }
        }

        /// <summary>
        /// Clears the free-game flag and counters before handing to Finish_State, so the next
        /// trigger starts from zero. If auto play is still running, the Auto begin control is
        /// restored first.
        /// </summary>
        public class FreeGameFinishState : IState<SlotsFFFMainFSMComponent>
        {
            public override void Enter(SlotsFFFMainFSMComponent param)
            {
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;//免费游戏清0
                param.FreeGameUseNum = 0;
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }
                param.SetState(param.Finish_State);
                MusicSoundComponent.Instance.PlayMusic("bg_fff_mainGame");
            }
        }



        #endregion

        #region 方法

        /// <summary>
        /// Has to run before any SetState, since every state dereferences Main.
        /// </summary>
        public void Awake(FUIFFFMainComponent main)
        {
            //初始化参数
            this.Main = main;

            //设置初始状态
            fsm.InitState(Idle_State);
        }

        /// <summary>
        /// 状态变更
        /// </summary>
        /// <param name="state"></param>
        public void SetState(IState<SlotsFFFMainFSMComponent> state)
        {
            // Passes this component to the state, which is how every state reaches Main and the
            // shared fields.
            fsm.SetState(state, this);
        }

        /// <summary>
        /// 游戏开始
        /// </summary>
        /// <param name="main"></param>
        private void ReadyStart(FUIFFFMainComponent main)
        {
            main.scoreWin = 0;
            main.SetCanStop(false);
            MusicSoundComponent.Instance.StopSound();
            cancellationTokenSource?.Cancel();//取消上一次操作
            main.SlotsScrollComponent.HideAllMovie(false);
            main.lampsComponent.StopPlay();
            main.ChangeYaFen();
            //结算
            SlotsFFFHelper.Settle(main.CurrentGoldRate);//结算
            //开始转动
            main.SlotsScrollComponent.Start();
            //显示等待开奖字样
            main.SetTipText(E_Slots_TipState.Scroll);
            // Buttons stay disabled while the reels run.
            main.DisableAllButton();
            main.YaFenCallBack();

        }

        #endregion

    }
}
