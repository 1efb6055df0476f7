/*
 * Runs each WL slot round as a state machine owned by the main UI component, with every state
 * reaching the UI through Main. Idle re-enables the in-game tool. Start and AutoStart call
 * ReadyStart, which clears the last round and starts the reels. ScrollFinish plays the win, then
 * moves to Finish, free-game selection, the retrigger tip or the next free spin. Free spins are
 * chained through FreeGameTcs: the FreeGameState loop awaits it once per spin, and
 * FreeGameScrollFinishState or a retrigger completes it. BigWinTcs holds the round after a big win
 * until the WLBigWinFinish event completes it.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	public class SlotsWLMianFSMComponent : Component
	{
	    public FUIWLMainComponent Main;

	    /// <summary>
	    /// Set on the first FreeGameState entry and cleared only in FreeGameFinishState;
	    /// ScrollFinishState and FreeGameState both branch on it.
	    /// </summary>
	    public bool IsInFreeGame;

	    /// <summary>
	    /// Count of free spins already started; the free-spin loop starts from this value, so a
	    /// re-entry resumes instead of restarting.
	    /// </summary>
	    public int FreeGameUseNum;
	    /// <summary>
	    /// Grows by the table value on each retrigger; e.g. 10 awarded, 3 used, then +10 shows
	    /// 17/20 and the loop runs to 20.
	    /// </summary>
	    public int TotalFreeGameCount;
	    /// <summary>
	    /// Replaced before each free spin is awaited, so each TrySetResult releases exactly the
	    /// spin that is currently waiting.
	    /// </summary>
	    public ETTaskCompletionSource FreeGameTcs;
	    /// <summary>
	    /// Created only on the big-win path and awaited later in the same ScrollFinish run.
	    /// </summary>
	    public ETTaskCompletionSource BigWinTcs;
	    /// <summary>
	    /// Read at the start of ScrollFinishState, so it must be filled before that state is
	    /// entered.
	    /// </summary>
	    public SlotsWLResult SlotsWLResult;
	    
	    /// <summary>
	    /// A new source is made per ScrollFinish run and cancelled by ReadyStart and by every free
	    /// spin, so delays and win animations left from the previous result stop.
	    /// </summary>
	    public CancellationTokenSource cancellationTokenSource;

	    /// <summary>
	    /// False only while Idle is current (Enter clears it, Exit sets it); WLAutoGameComponent
	    /// refuses auto-play clicks while it is true.
	    /// </summary>
	    public bool isRunState = false;
        /// <summary>
        /// Must run before any SetState, because every state dereferences Main.
        /// </summary>
        public void Awake(FUIWLMainComponent main)
	    {
	        Main = main;
	        fsm.InitState(Idle_State);
	    }

	    /// <summary>
	    /// Shared by manual and auto starts. The old token is cancelled and animations stopped
	    /// before the reels start, so the previous win playback cannot overlap the new spin.
	    /// ChangeYaFen runs before Settle, which sends CurrentGoldRate.
	    /// </summary>
	    private void ReadyStart(FUIWLMainComponent main)
	    {
	       
            main.scoreWin = 0;
            main.SetCanStop(false);
	        MusicSoundComponent.Instance.StopSound();
            cancellationTokenSource?.Cancel();

            Main.SlotsScrollComponent.StopAllMovie();

            main.ChangeYaFen();
	        SlotsWLHelper.Settle(main.CurrentGoldRate);
            
	        main.SlotsScrollComponent.Start();
	        main.SetTipText(E_Slots_TipState.Scroll);
	        main.DisableAllButton();
	        main.YaFenCallBack();
	        
	    }



        /// <summary>
        /// Each state is a single shared instance, so the main and param fields cached inside
        /// states are overwritten on each Enter.
        /// </summary>
        private FSM<SlotsWLMianFSMComponent> fsm = new FSM<SlotsWLMianFSMComponent>();
	    public IdleState Idle_State = new IdleState();
	    public StartState Start_state = new StartState();
	    public AutoStartState AutoStart_State = new AutoStartState();
	    public ScrollFinishState ScrollFinish_State = new ScrollFinishState();
	    public FreeGameState FreeGame_State = new FreeGameState();
	    public FinishState Finish_State = new FinishState();
	    public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
	    public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
	    public FreeGameTimesSelectState FreeGameTimesSelect_State = new FreeGameTimesSelectState();
	    public FreeGameTipState FreeGameTip_State = new FreeGameTipState();


	    /// <summary>
	    /// Every transition in this machine goes through here, including those from the event
	    /// handlers.
	    /// </summary>
	    public void SetState(IState<SlotsWLMianFSMComponent> state)
	    {
	        fsm.SetState(state,this);
	    }

	    public void PlayFlower(int odds)
	    {
	        Main.PlayFlower(odds);
	    }



	    /// <summary>
	    /// Entering Idle ends auto mode and re-allows the in-game tool; leaving it marks a round as
	    /// running and locks the tool.
	    /// </summary>
	    public class IdleState : IState<SlotsWLMianFSMComponent>
	    {
	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            param.Main.ReadyBegin();
                param.Main.isAutoStart = false;
	            param.isRunState = false;
	            param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

	        public override void Exit(SlotsWLMianFSMComponent param)
	        {
	            param.isRunState = true;
	            param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
	    }

	    public class StartState : IState<SlotsWLMianFSMComponent>
	    {
	        public override void Enter(SlotsWLMianFSMComponent param)
	        {

                param.ReadyStart(param.Main);
	        }
        }

	    /// <summary>
	    /// Play() returning false ends auto mode and drops back to Idle. Trial rooms only compare
	    /// the bet with gold; other rooms act on E_Bet_State.
	    /// </summary>
	    public class AutoStartState : IState<SlotsWLMianFSMComponent>
	    {
	        private FUIWLMainComponent main;

	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            main = param.Main;
	            if (param.Main.Ai_Component.Play())
	            {
	                if (RoomHelper.CurrentRoomType == RoomType.TrialRoom)
	                {
	                    // E.g. YaFen 500 with totalGold 300 stops auto play and raises the broke
	                    // popup, its flag telling whether gold is below ReliefLimit.
	                    if(param.Main.YaFen > param.Main.totalGold)
	                    {
	                        param.SetState(param.Idle_State);
	                        param.Main.Ai_Component.StopAi();
	                        Game.EventSystem.Run("AutoPopupBrokeGiftBag" , param.Main.totalGold < VIPHelper.ReliefLimit);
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
	                        // The locked cases show popups, stop auto play and go back to Idle.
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
	        /// isAutoStart is set before ReadyStart so the later states treat this round as an auto
	        /// round.
	        /// </summary>
	        public void Run(SlotsWLMianFSMComponent param)
	        {
	            main.isAutoStart = true;
	            param.ReadyStart(param.Main);
	            main.AutoGameBeginCallBack();
            }


	    }

	    public class ScrollFinishState : IState<SlotsWLMianFSMComponent>
	    {
	        private FUIWLMainComponent main;
	        private SlotsWLMianFSMComponent param;

	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            main = param.Main;
                this.param = param;
	            // Stored on the component so that ReadyStart or the free-spin loop can cancel this
	            // run.
	            param.cancellationTokenSource = new CancellationTokenSource();
                Run(param.cancellationTokenSource.Token).Coroutine();
	        }


	        public async ETVoid Run(CancellationToken cancellationToken)
	        {
                
                //结果
	            SlotsWLResult result = param.SlotsWLResult;
                await SlotsHelper.Wait(300, cancellationToken);

                //进免费游戏时不停止动效
	            if (!param.IsInFreeGame)
                {
                   param.Main.OpenStop();
                    
                }
                
                //中奖提示
	            if (main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame && result.TongQian.Count < 3 && !main.isAutoStart)
	            {
	                main.SetTipText(E_Slots_TipState.AutoNoWin);
	            }
	            
	            bool isPlayHongBao = false;
	            // Win-to-bet ratio picks the path; e.g. a 2500 win on a 500 bet gives 5, which
	            // takes the big-win path.
	            int multiple = Convert.ToInt32(main.SlotsInfo.Gold / main.YaFen);
	            // Red packets pay only during free games; each cell sends a gold fly, and a 1000
	            // ms wait follows later.
	            if (param.IsInFreeGame && result.HongBao.Count > 0)
	            {
	                isPlayHongBao = true;
	                foreach (var res in result.HongBao)
	                {
	                    main.SlotsScrollComponent.SetHongBao(res);
	                    main.CreatGoldFly(main.SlotsScrollComponent.TransformPoint(res,main.FuiWLMain.GObject)).Coroutine();
	                }
                }
                
	            if (main.SlotsInfo.Gold > 0)
                {
	                // The big win shows the popup and starts the win lines without awaiting them;
	                // the score is added only after BigWinTcs completes.
	                if (multiple >= 5)
                    {
                        Game.Scene.GetComponent<FUISlots_WinComponent>()?.SetData(main.SlotsInfo.Gold, multiple,"Slots_WL_Game");


                        param.BigWinTcs = new ETTaskCompletionSource();
	                    main.SlotsScrollComponent.PlayWin(result.allResult, result.result, cancellationToken).Coroutine();
	                    
	                }
	                else
	                {
	                    
	                    // A small win counts the score up at once, over about one second.
	                    MusicSoundComponent.Instance.PlaySound("sound_wl_smallAward");
	                    main.SetTipText(E_Slots_TipState.Win);
                        main.SlotsScrollComponent.PlayWin(result.allResult, result.result, cancellationToken).Coroutine();
						await AddGold(main.SlotsInfo.Gold, cancellationToken);
	                }
	            }

                if (isPlayHongBao)
	            {
	                await SlotsHelper.Wait(1000, cancellationToken);
	            }
	            
	            // Since multiple of 5 or more needs a positive win, this only waits when the popup
	            // path above created BigWinTcs.
	            if (multiple >= 5)
	            {
	                await param.BigWinTcs.Task;
	                main.SetTipText(E_Slots_TipState.Win);

                    // During free games the big win is counted up; otherwise it is added to
                    // ScoreWin directly.
                    if (param.IsInFreeGame)
	                {
						MusicSoundComponent.Instance.PlayMusic("bg_wl_begin_freeGame");
						await AddGold(main.SlotsInfo.Gold, cancellationToken);
					}
	                else
	                {
	                    MusicSoundComponent.Instance.PlayMusic("bg_wl_main");
						main.ScoreWin += main.SlotsInfo.Gold;
	                }
	            }
	            
	            // Free game: three or more TongQian retrigger through the tip state, otherwise
	            // FreeGameScrollFinish releases the next spin. Normal round: three or more open
	            // the count selection after 2 s, otherwise Finish.
	            if (param.IsInFreeGame)
	            {
	                await SlotsHelper.Wait(500, cancellationToken);
	                main.SetTipText(E_Slots_TipState.Win);
	                
	                if (result.TongQian.Count >= 3)
	                {
                        MusicSoundComponent.Instance.PlaySound("sound_wl_freegameAgain");
	                    param.SetState(param.FreeGameTip_State);
	                }
	                else
	                {
	                    param.SetState(param.FreeGameScrollFinish_State);
	                } 
                }
	            else if(result.TongQian.Count >= 3)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_wl_threeGold");
                    await SlotsHelper.Wait(2000, cancellationToken);

                    main.SetTipText(E_Slots_TipState.Win);

                    param.SetState(param.FreeGameTimesSelect_State);

					MusicSoundComponent.Instance.PlayMusic("bg_wl_freeGame_select");
				}
                else
                {
	                param.SetState(param.Finish_State);
                }

            }

	        /// <summary>
	        /// Tweens ScoreWin linearly from its current value to the current value plus the win
	        /// over one second, then sets the exact total, because the truncating long cast can
	        /// stop short; e.g. 100 plus 250 ends at 350.
	        /// </summary>
	        private async ETTask AddGold(long winGold, CancellationToken cancellationToken)
	        {
	            double score = main.ScoreWin;
	            double b = score + winGold;
                long finalValue = main.ScoreWin + winGold;
	            
	            MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold");
                DOTween.To(() => score, value => main.ScoreWin = (long)value, b, 1).SetEase(Ease.Linear);
	            await SlotsHelper.Wait(1000, cancellationToken);
	            main.ScoreWin = finalValue;
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold_over");
            }
	    }

	    public class FreeGameTipState : IState<SlotsWLMianFSMComponent>
	    {
	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            // Shows the added spin count from the table entry for the current LongType; the
	            // animation's callback re-enters FreeGame_State, which adds those spins.
	            param.Main.FuiWLMain.WLFreeGameAdd.times.text = "x" + SlotsWLHelper.GetFreeGameTimes()[(int)param.Main.LongType];
	            param.Main.FuiWLMain.FreeGameAdd.Play(()  =>
	            {
	                param.SetState(param.FreeGame_State);
	            });
	        }
	    }

	    /// <summary>
	    /// Credits ScoreWin to the player's gold and acknowledges the award. Auto play continues
	    /// only if isAutoStart is set and the AI is still running; otherwise the round returns to
	    /// Idle.
	    /// </summary>
	    public class FinishState : IState<SlotsWLMianFSMComponent>
	    {
	        private SlotsWLMianFSMComponent param;

	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            this.param = param;
	            param.Main.AddGold(param.Main.ScoreWin);

	            Run().Coroutine();
	        }

	        public async ETVoid Run()
	        {
	            SlotsHelper.RequestAckAward(param.Main.AwardNoticId);
	                        
	            //重连局处理
	            if (param.Main.IsReconnectFreeGame)
	            {
	                param.Main.IsReconnectFreeGame = false;
                }
	            
	            if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
	            {
	               // A 200 ms pause before the next auto round begins.
	               await SlotsHelper.Wait(200);
	               param.SetState(param.AutoStart_State);
	            }
	            else
	            {
	                param.SetState(param.Idle_State);
	            }
            }
	    }

	    public class FreeGameTimesSelectState : IState<SlotsWLMianFSMComponent>
	    {
	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
                // The AI is updated for the special game before the selection panel opens; the
                // WLFreeGameHide event later enters FreeGame_State.
                param.Main.Ai_Component.UpdateSpeicalGame();

                Game.Scene.GetComponent<FUIWLFreeGameComponent>()?.Show();
            }
	    }

	    /// <summary>
	    /// On a retrigger it adds the spins, refreshes the counter and completes FreeGameTcs so the
	    /// running loop goes on. On first entry it switches the scene and starts the loop, so
	    /// TotalFreeGameCount must already hold the awarded spins; at zero the loop runs no spins.
	    /// </summary>
	    public class FreeGameState : IState<SlotsWLMianFSMComponent>
	    {
	        private SlotsWLMianFSMComponent param;
	        private FUIWLMainComponent main;
	        private int UsedNum;
	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            this.param = param;
	            main = param.Main;
                
	            if (param.IsInFreeGame)
	            {
                    param.TotalFreeGameCount+= SlotsWLHelper.GetFreeGameTimes()[(int) main.LongType];
	                UsedNum = param.FreeGameUseNum;
	                main.FuiWLMain.Slots_BottomMenu.FreeGame.add.Play();
	                main.FuiWLMain.Slots_BottomMenu.FreeGame.self.text =
	                    $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
	                param.FreeGameTcs.TrySetResult();
	            }
	            else
	            {
                    param.IsInFreeGame = true;
	                main.FuiWLMain.Bg.selectedIndex = 1;
	                main.FuiWLMain.LongIcon.icon = $"ui://Slots_WL@WLGame_NoCompression/freeGames_ball_{(int)main.LongType}";
	                Run().Coroutine();
	                MusicSoundComponent.Instance.PlaySound("sound_wl_speedUp");
					MusicSoundComponent.Instance.PlayMusic("bg_wl_begin_freeGame");
				}
	        }

	        public async ETVoid Run()
	        {

	            main.FuiWLMain.Slots_BottomMenu.FreeGame.self.text =$"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
               
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                main.SetFreeGameSymbol();

                //重连时免费游戏情况
	            if (!param.Main.IsReconnectFreeGame)
	            {
                    await SlotsHelper.Wait(1000);
                }

                UsedNum = param.FreeGameUseNum;
	            // The bound is re-read on each pass, so spins added by a retrigger extend the
	            // loop; e.g. 10 spins plus 10 at spin 4 runs to 20.
	            for (int i = UsedNum; i < param.TotalFreeGameCount; i++)
	            {
                    // Each spin first cancels the last ScrollFinish run and its sounds, then
                    // starts the reels and requests the spin result.
                    param.cancellationTokenSource?.Cancel();
                    param.Main.SlotsScrollComponent.StopAllMovie();
                    MusicSoundComponent.Instance.StopSound();

                    main.SlotsScrollComponent.Start();
	                SlotsWLHelper.RequestFreeGameInfo().Coroutine();

                    param.FreeGameUseNum++;
	                main.FuiWLMain.Slots_BottomMenu.FreeGame.add.Play();
	                main.FuiWLMain.Slots_BottomMenu.FreeGame.self.text =$"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
	                
	                // The loop waits here until the spin's result has been shown and a later state
	                // completes this source.
	                param.FreeGameTcs = new ETTaskCompletionSource();
	                await param.FreeGameTcs.Task;
	            }
	            
	            await SlotsHelper.Wait(1000);
	            // After the last spin the total ScoreWin goes to the free-game win panel and the
	            // normal background returns.
	            Game.Scene.GetComponent<FUIWLFreeGameWinComponent>()?.SetData(main.ScoreWin);
	            param.Main.FuiWLMain.Bg.selectedIndex = 0;
	        }
	    }

	    public class FreeGameScrollFinishState : IState<SlotsWLMianFSMComponent>
	    {
	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            // Releases the free-spin loop to start its next spin.
	            param.FreeGameTcs.TrySetResult();
	        }
	    }
	    
	    public class FreeGameFinishState : IState<SlotsWLMianFSMComponent>
	    {
	        /// <summary>
	        /// Resets all free-game counters and symbols, restores the auto control if auto play is
	        /// still running, then lets Finish credit the score.
	        /// </summary>
	        public override void Enter(SlotsWLMianFSMComponent param)
	        {
	            param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
	            param.FreeGameUseNum = 0;
                param.Main.SetNormalSymbol();
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
	            {
	                param.Main.SetBeginControl(E_Slots_BeginState.Auto);
	            }

	            param.SetState(param.Finish_State);
                MusicSoundComponent.Instance.PlayMusic("bg_wl_main");
            }
	    }
	}
}
