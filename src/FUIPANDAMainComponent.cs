/*
 * Drives the panda slots main screen. Awake builds the view, the reel scroller, the state machine
 * and the tool, AI, auto-game and drop-goods components, then wires the bottom-menu buttons plus a
 * long press on begin. The bet (YaFen) is the rate at RateIndex in PANDA_DateCenter.GetRates()
 * times BaseScore, and the YaFen, SelfGold and ScoreWin setters also refresh their labels. A spin
 * result goes through SetResult into SlotsPANDAHelper.Calculate and the scroller. As each column
 * stops, the scroller's ScrollFinish callback plays frame and taiji effects, and after column
 * index 4 it moves the state machine to ScrollFinish_State. On reconnect, ReloadInit restores bet,
 * win and free-game counts, and Reload then picks the free-game state to enter.
 */
using System.Collections.Generic;
using System.Threading;
using FairyGUI;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Lets the ECS awake event reach the component's own Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIPANDAMainComponentAwakeSystem : AwakeSystem<FUIPANDAMainComponent>
    {
        public override void Awake(FUIPANDAMainComponent self)
        {
            self.Awake();
        }
    }


    public class FUIPANDAMainComponent: Component
    {
        public FUIPANDAMain FuiPANDAMain { get; set; }
        public FUIPANDASlotsScrollComponent SlotsScrollComponent { get; set; }

        public SlotsPANDAMainFSMComponent FSMComponent { get; set; }

        public M_Slots_Panda_Info SlotsInfo { get; set; }

        public  FUIInGameToolComponent InGameToolComponent;

        public long AwardNoticeId { get; set; }

        public AiComponent Ai_Component { get; set; }

        public PANDA_AutoGameComponent AutoGameComponent { get; set; }

        /// <summary>
        /// Backing value for ScoreWin; its setter redraws the win label first, and any value of
        /// zero or below clears it.
        /// </summary>
        private long scoreWin;

        public long ScoreWin
        {
            get => scoreWin;

            set
            {
                this.SetWinGold(value);
                scoreWin = value;
            }
        }

        private long yafen;

        /// <summary>
        /// Multiplier from a rate to a bet: with a rate of 4 the bet is 4 * 25 = 100.
        /// </summary>
        public int BaseScore = 25;

        public long YaFen
        {
            get => yafen;
            set
            {
                yafen = value;
                GoldHelper.SetGold(this.FuiPANDAMain.Slots_BottomMenu.YaFenText, value);
            }
        }

        private long selfGlod;

        public long SelfGold
        {
            get => selfGlod;
            set
            {
                selfGlod = value;
                GoldHelper.SetGold(this.FuiPANDAMain.GoldAndShop.goldNumText, value);
            }
        }

        /// <summary>
        /// Index into SlotsHelper.GetTimeScale(); values 0 and 1 count as normal speed and anything
        /// above 1 as quick (see IsQuickGame).
        /// </summary>
        public int FastIndex;

        private LongPressGesture begin_LongPress;

        /// <summary>
        /// Touch id from the last begin click, kept so the long-press handler can cancel that
        /// touch's click.
        /// </summary>
        private int touchId = 0;

        /// <summary>
        /// Set when a result arrives for a normal spin; the Stop button only acts while it is true.
        /// </summary>
        private bool isCanStop;

        /// <summary>
        /// Created in Awake and cancelled in Dispose.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Controls the idle tip loop; each Begin tip cancels the old source and makes a new one.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_2;

        public bool isAutoStart { get; set ; }

        public int RateIndex;

        public long CurrentGoldRate;

        public bool IsQuickGame
        {
            get
            {
                if (this.FastIndex <= 1)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The speed the player last chose. EnterFreeGame forces FastIndex to 0 without touching
        /// this, so ExitFreeGame can restore the choice.
        /// </summary>
        int CachFastIndex;

        /// <summary>
        /// Cleared when a spin starts and set once the short delay in DelayOpenStop passes. The
        /// Stop state is shown only when this and isCanStop are both true.
        /// </summary>
        bool isDelayOver;
        public Slots_AutoGame autoGame_Info;

        public bool IsReconnectFreeGame = false;

        public bool IsReconnectSecondFreeGame = false;

        public void Awake()
        {
            // The view must exist first; every later step reads FuiPANDAMain.
            CreateView();
            this.cancellationTokenSource = new CancellationTokenSource();
            this.autoGame_Info = new Slots_AutoGame();
            SlotsScrollComponent = ComponentFactory.Create<FUIPANDASlotsScrollComponent, FUIPANDASlotsScroll>(
                this.FuiPANDAMain.MainScroll);
            FSMComponent = ComponentFactory.Create<SlotsPANDAMainFSMComponent, FUIPANDAMainComponent>(this);
            
            this.InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(this.FuiPANDAMain.Menu); 
			Ai_Component = this.FuiPANDAMain.AddComponent<AiComponent>();
            this.FuiPANDAMain.AddComponent<PANDA_AutoGameComponent>();
			Game.Scene.AddComponent<FUISlots_DropGoodsComponent,FUISlots_DropGoods>(this.FuiPANDAMain.DropGoods);

			this.FuiPANDAMain.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(this.OnAutoClickStopButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(this.OnClickMaxYaFenButton);
            this.FuiPANDAMain.GoldAndShop.Btn_shop.onClick.Add(this.OnClickShopButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_fast.self.onClick.Add(this.OnClickFastButton);
            this.FuiPANDAMain.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(this.OnClickFastLockButton);
            this.FuiPANDAMain.Btn_FreeGameChoice.onClick.Add(this.OnClickEnterFreeGameChoiceButton);

            // Holding begin for 0.5 s fires once and opens the auto-game selector instead of
            // spinning.
            this.begin_LongPress = new LongPressGesture(this.FuiPANDAMain.Slots_BottomMenu.begin);
            this.begin_LongPress.trigger = 0.5f;
            this.begin_LongPress.once = true;
            this.begin_LongPress.onAction.Add(OnShowAutoGameSelectView);
            // Every session starts at the first time scale, and the fast button and transitions
            // are set to match.
            FastIndex = 0;
            CachFastIndex = 0;
            SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[FastIndex];
            SetTimeScale();
            SetTransitionScale();

            Init();
            // Runs each time a column stops, with that column's index; index 4 is treated as the
            // last one.
            SlotsScrollComponent.ScrollFinish = new System.Action<int>( index =>
			{
                SlotsScrollComponent.StopAllKuang();
				if (FSMComponent.SlotsPANDAResult.PlayKuangList.Count > 0)
				{
                    // When frame effects are pending, the stop of the last column also ends the
                    // playing sound.
                    if (index == 4)
                        MusicSoundComponent.Instance.StopSound();

                    // Stopping column index highlights the next column (index + 1) if that number
                    // is in PlayKuangList; for example, stopping column 1 frames column 2.
                    if (FSMComponent.SlotsPANDAResult.PlayKuangList.Contains(index + 1))
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_panda_men", 1f);
                        SlotsScrollComponent.PlayKuang(index + 1);
                    } 
				}

                PlayTaiJiMusic(index);

                if (index == 4)
                {
					// Only after the last column does control return to the state machine.
					FSMComponent.SetState(FSMComponent.ScrollFinish_State);
                }
                
            });

        }


        private void CreateView()
        {
            FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
            this.FuiPANDAMain = FUIPANDAMain.CreateInstance();
            this.FuiPANDAMain.Name = "PANDAMain";
            this.FuiPANDAMain.MakeFullScreenAndCenter();
            ui.Add(this.FuiPANDAMain, true);
        }

        /// <summary>
        /// Used after a table change: refreshes the room label and idle tip, stops reel movies,
        /// cancels any running win display and resets the reels.
        /// </summary>
        public void ChangeTableRefreshInfo()
        {
            this.SetGameInfo();
            this.SetTipText(E_Slots_TipState.Begin);
            this.SlotsScrollComponent.StopAllMovie();

            this.FSMComponent.cancellationTokenSource_win?.Cancel();
            this.SlotsScrollComponent.Init();
        }

        /// <summary>
        /// ScoreWin is set to 0 before ReadyBegin so that ReadyBegin shows the Begin tip; passing 0
        /// hides the free-game choice button.
        /// </summary>
        public void Init()
        {
            this.SetGameInfo();
            this.ScoreWin = 0;
            ReadyBegin();
            RefreshFastState();

            UpdateEnterFreeGameSelectState(0);
        }

        public void RefreshFastState()
        {
			// Speed-up is unlocked by any VIP level above 0 or by reaching the player level limit
			// for SlotsSpeedUp; otherwise the lock button is shown in its place.
			if (VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
			{
				this.FuiPANDAMain.Slots_BottomMenu.Btn_fast.Visible = true;
				this.FuiPANDAMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
				this.FuiPANDAMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
			}
			else
			{
				this.FuiPANDAMain.Slots_BottomMenu.Btn_fast.Visible = false;
				this.FuiPANDAMain.Slots_BottomMenu.Btn_fast_lock.Visible = true;
			}
        }

        /// <summary>
        /// Each column covers three cells, index * 3 to index * 3 + 2; for index 2 it checks cells
        /// 6, 7 and 8. Every taiji found raises HaveAppearTaiJiCount first, and the new count picks
        /// the sound, so successive taijis play rising numbered sounds.
        /// </summary>
        private void PlayTaiJiMusic(int index)
        {
            for (int i = index * 3; i < index * 3 + 3; i++)
            {
	            if (FSMComponent.SlotsPANDAResult.TaiJi.Contains(i))
	            {
		            MusicSoundComponent.Instance.PlaySound("sound_panda_taiji_" + (++FSMComponent.HaveAppearTaiJiCount), 1f);
	            }
            }
		}

        public void ReadyBegin()
        {
            this.SetBeginControl(E_Slots_BeginState.Begin);
            // The Begin tip is only shown when nothing was won, so a win display stays visible.
            if (ScoreWin == 0)
            {
                this.SetTipText(E_Slots_TipState.Begin);
            }

            this.OpenAllButton();
        }

        public void YaFenCallBack()
        {
            // Takes the current bet from the shown gold once the bet is placed.
            this.SelfGold -=this.YaFen;
        }

        public void AddGold(long gold)
        {
            this.SelfGold += gold;
        }

        public void CloseAIView()
        {
            if (this.FuiPANDAMain.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                this.FuiPANDAMain.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }

	    public void UpdateEnterFreeGameSelectState(int freeGameCount)
	    {
		    // The free-game choice button appears only when 20 or more free games remain.
		    if (freeGameCount >= 20)
		    {
			    FuiPANDAMain.Btn_FreeGameChoice.visible = true;
		    }
		    else
		    {
			    FuiPANDAMain.Btn_FreeGameChoice.visible = false;
		    }
	    }

        /// <summary>
        /// Restores a free game after reconnect. The bet is rebuilt from the stored rate: a Bet of
        /// 4 gives YaFen 100. Bet buttons are disabled for the free game.
        /// </summary>
        public void ReloadInit(SlotsPANDAReconnectInfo info)
        {
       
            ScoreWin = info.Gold;
            CurrentGoldRate = info.Bet;
            this.YaFen = info.Bet * BaseScore;
            IsReconnectFreeGame = true;
            FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
            FSMComponent.FreeGameUseNum = info.UsedCount;
            // An empty result list leaves the reels as they are and keeps the earlier taiji count.
            if (info.Result.Count > 0)
            {
                this.SlotsScrollComponent.Reload(new List<int>(info.Result));
                FSMComponent.TaijICount = SlotsPANDAHelper.GetReconnectTaiJiCount(info.Result);
            }

            DisableAllButton();
            // Free-game UI is shown only when some free games were already used. For example, 10
            // total with 3 used shows "7/10", and the choice button stays hidden because 7 is
            // below 20.
            if (FSMComponent.FreeGameUseNum != 0)
            {
                SetBeginControl(E_Slots_BeginState.FreeGame);
                FuiPANDAMain.Bg.selectedIndex = 1;
				UpdateEnterFreeGameSelectState(FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum);
				FuiPANDAMain.Slots_BottomMenu.FreeGame.@add.Play();
                FuiPANDAMain.Slots_BottomMenu.FreeGame.self.text = $"{FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum}/{FSMComponent.TotalFreeGameCount}";
            }
            
            SetTipText(E_Slots_TipState.Win);
        }

        public void Reload(SlotsPANDAReconnectInfo info)
        {
            
            // If the turntable has been played, the game resumes in the free game when a selection
            // was made and in the selection otherwise. If it has not been played, the turntable
            // runs, marked as a second free game when a total count already exists.
            if (info.IsHavePlayTurnTable)
            {
	            if (info.IsHaveSelectTianCheng)
	            {
		            FSMComponent.SetState(FSMComponent.FreeGame_State);
	            }
	            else
	            {
		            FSMComponent.SetState(FSMComponent.FreeGameSelect_State);
                }
            }
            else
            {
                if (info.CurrentTotalCount != 0)
                {
                    IsReconnectSecondFreeGame = true;
                }
                FSMComponent.SetState(FSMComponent.FreeGameTurnTable_State);
            }
        }

        /// <summary>
        /// Reapplies the bet for the current RateIndex and lights the max marker only at the
        /// highest rate the VIP level unlocks.
        /// </summary>
        public void ResetYaFen()
        {
            CurrentGoldRate = ((PANDAYaFenRateConfig) PANDA_DateCenter.GetRates()[this.RateIndex]).rate;
            this.SetYaFen();

            if (RateIndex == GetMaxUnLockIndex())
            {
                SetMaxYaFenTip(true);
            }
            else
            {
                SetMaxYaFenTip(false);
            }
        }

        /// <summary>
        /// Sets the gold and the rate index together; index must be a valid position in GetRates().
        /// </summary>
        public void SetGold(long gold ,int index)
        {
            this.SelfGold = gold;

            this.RateIndex = index;
            CurrentGoldRate = ((PANDAYaFenRateConfig)PANDA_DateCenter.GetRates()[this.RateIndex]).rate;
			this.SetYaFen();

            if (RateIndex == GetMaxUnLockIndex())
            {
                SetMaxYaFenTip(true);
            }
            else
            {
                SetMaxYaFenTip(false);
            }
        }

        /// <summary>
        /// A failed state skips the result entirely, shows a network dialog and leaves the game on
        /// confirm. Free-game spins do not call SetCanStop.
        /// </summary>
        public void SetResult(int state , M_Slots_Panda_Info slotsInfo, long awardNoticeId , bool isFreeGame = false)
        {
            if (state == (int)ErrorCode.ERR_Success)
            {
                if (!isFreeGame)
                {
					SetCanStop(true);
				}
                this.AwardNoticeId = awardNoticeId;
                this.SetResult(slotsInfo);
            }
            else
            {
               FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong, () =>
                {
                    InGameToolHelper.LeaveGame(true);
                });
            }
        }

        public void SetYaFen()
        {
            YaFen = this.CurrentGoldRate * BaseScore;
        }

        public void OpenStop()
        {
            isDelayOver = true;
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        /// <summary>
        /// Marks the delay as over, and if the result has already arrived, shows Auto or Stop right
        /// away. Otherwise SetCanStop(true) does this when the result comes.
        /// </summary>
        public async ETVoid DelayOpenStop(long times)
        {
            await SlotsHelper.Wait(times);
            this.isDelayOver = true;
            if (this.isCanStop)
            {
                if (this.isAutoStart)
                {
                    this.SetBeginControl(E_Slots_BeginState.Auto);
                    return;
                }

                this.SetBeginControl(E_Slots_BeginState.Stop);
            }
        }


        /// <summary>
        /// false starts a spin: Stop is shown unclickable and a 50-unit delay begins. true means
        /// the result arrived, and the Stop or Auto state appears only if the delay has already
        /// passed. Either order ends in the same state.
        /// </summary>
        public void SetCanStop(bool iscanStop)
        {
            this.isCanStop = iscanStop;
            if (!this.isCanStop)
            {
                this.isDelayOver = false;
                this.SetBeginControl(E_Slots_BeginState.StopNoClick);
                this.DelayOpenStop(50).Coroutine();
            }
            else
            {
                if (isDelayOver)
                {
                    if (this.isAutoStart)
                    {
                        this.SetBeginControl(E_Slots_BeginState.Auto);
                        return;
                    }
                    this.SetBeginControl(E_Slots_BeginState.Stop);
                }
            }
        }

        public void SetResult(M_Slots_Panda_Info slotsInfo)
        {
            this.SlotsInfo = slotsInfo;
            // The result must be calculated before the scroller calls, since AddDelayTime uses its
            // PlayKuangList and the ScrollFinish callback reads FSMComponent.SlotsPANDAResult.
            FSMComponent.SlotsPANDAResult = SlotsPANDAHelper.Calculate(SlotsInfo.Result);
			this.SlotsScrollComponent.AddDelayTime(FSMComponent.SlotsPANDAResult.PlayKuangList);
			this.SlotsScrollComponent.SetResult(SlotsInfo.Result);
        }


		/// <summary>
		/// Stores the auto-play mode and count, switches the button to Auto and puts the state
		/// machine in AutoStart_State.
		/// </summary>
		public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus = false)
        {
            this.autoGame_Info.UnLimit = UnLimit;
            this.autoGame_Info.Times = times;
            this.autoGame_Info.UnitlBonus = unitlBonus;

            SetBeginControl(E_Slots_BeginState.Auto);
            FSMComponent.SetState(FSMComponent.AutoStart_State);
            this.RfreshAutoGameInfo();
        }

        /// <summary>
        /// Only a fixed-count run counts down; unlimited and until-bonus runs keep Times unchanged.
        /// </summary>
        public void AutoGameBeginCallBack()
        {
            //状态不是解锁状态
            if (!this.autoGame_Info.UnLimit)
            {
                //状态不是直到奖励的状态
                if (!this.autoGame_Info.UnitlBonus)
                {
                    //局数--
                    this.autoGame_Info.Times--;
                }
            }

            this.RfreshAutoGameInfo();
        }

        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
        }

        public void OnClickBeginButton(EventContext context)
        {
            // The shared Slots_Spin lock also gates the add and reduce buttons; if Enter fails,
            // the click is ignored.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                //锁定中不响应
                return;
            }
            
            this.touchId = context.inputEvent.touchId;
            this.CloseAIView();
            //余额不足
			if (this.YaFen > this.SelfGold)
            {
                // If gold cannot cover even the first rate's bet, the broke gift event runs and no
                // spin starts. Otherwise FindTargetIndex lowers the bet to an affordable rate
                // before spinning.
                if ( this.SelfGold < ((PANDAYaFenRateConfig)PANDA_DateCenter.GetRates()[0]).rate * BaseScore) 
                {
                    Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
                }
                else
                {
                    //更改至可下注金额
                    FindTargetIndex();
                    //开始
                    FSMComponent.SetState(FSMComponent.Start_state);
                }
                
            }
            else
            {
                //开始
                FSMComponent.SetState(FSMComponent.Start_state);
            }

        }

        public void OnClickStopButton()
        {
            // isCanStop is cleared after the first press, so repeated presses do nothing until the
            // next result.
            if (this.isCanStop)
            {
                this.SlotsScrollComponent.StopImmediately();
                this.isCanStop = false;
                this.OpenStop();
            }
        }

        private void OnShowAutoGameSelectView()
        {
            // Cancels the click from the stored touch so that releasing after a long press does
            // not also spin.
            Stage.inst.CancelClick(touchId);
            this.FuiPANDAMain.Slots_BottomMenu.Auto.selectedIndex = 1;
        }

        public void OnAutoClickStopButton()
        {
            // Resets auto settings to a fresh Slots_AutoGame, stops the AI and shows Stop
            // unclickable.
            autoGame_Info = new Slots_AutoGame();
            isAutoStart = false;
            Ai_Component.StopAi();
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        public void SetTipText(E_Slots_TipState state)
        {
            switch (state)
            {
                // Begin restarts the idle tip loop on a new token; Scroll, AutoNoWin and Win
                // cancel it. Win hides the tip and shows the win text instead.
                case E_Slots_TipState.Begin:
                    this.FuiPANDAMain.Slots_BottomMenu.TipText.visible = true;
                    this.FuiPANDAMain.Slots_BottomMenu.WinText.visible = false;
                    this.FuiPANDAMain.Slots_BottomMenu.winTip.visible = false;
                    FuiPANDAMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    cancellationTokenSource_2?.Cancel();
                    cancellationTokenSource_2 = new CancellationTokenSource();
                    this.isLoopIdelTip = true;
                    this.BeginLoopIdelTip(0 , cancellationTokenSource_2.Token).Coroutine();
                    
                    break;
                case E_Slots_TipState.Scroll:
                case E_Slots_TipState.AutoNoWin:
                    cancellationTokenSource_2?.Cancel();
                    isLoopIdelTip = false;
                    this.FuiPANDAMain.Slots_BottomMenu.TipText.visible = true;
                    this.FuiPANDAMain.Slots_BottomMenu.WinText.visible = false;
                    this.FuiPANDAMain.Slots_BottomMenu.winTip.visible = false;
                    FuiPANDAMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    break;
                case E_Slots_TipState.Win:
                    cancellationTokenSource_2?.Cancel();
                    isLoopIdelTip = false;
                    this.FuiPANDAMain.Slots_BottomMenu.TipText.visible = false;
                    this.FuiPANDAMain.Slots_BottomMenu.WinText.visible = true;
                    this.FuiPANDAMain.Slots_BottomMenu.winTip.visible = true;
                    break;
            }
        }

        private bool isLoopIdelTip;

        /// <summary>
        /// Every 4000 ms it swaps the tip between IdelStateTips[0] and [1]; starting from 0, the
        /// first swap shows entry 1. Cancelling the token clears isLoopIdelTip through the
        /// registered callback, which ends the loop.
        /// </summary>
        public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
        {
            int beginIndex = index;
            cancellationToken.Register(() =>
            {
               
                this.isLoopIdelTip = false;
            });
            while (this.isLoopIdelTip)
            {
                await TimerComponent.Instance.WaitAsync(4000, cancellationToken);
                if (this.isLoopIdelTip)
                {
					if (beginIndex == 0)
					{
						beginIndex = 1;
					}
					else
					{
						beginIndex = 0;
					}

					this.FuiPANDAMain.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
                }
            }
        }


        /// <summary>
        /// For Begin, FreeGame, Stop, StopNoClick and Auto, the enum value itself is the controller
        /// page index. QuickBegin uses page 0, the same as Begin.
        /// </summary>
        public void SetBeginControl(E_Slots_BeginState state)
        {
            switch (state)
            {
                case E_Slots_BeginState.Begin:
                case E_Slots_BeginState.FreeGame:
                case E_Slots_BeginState.Stop:
                case E_Slots_BeginState.StopNoClick:
                    FuiPANDAMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int) state;
                    break;
                case E_Slots_BeginState.Auto:
                    this.FuiPANDAMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int) state;
                   
                    this.RfreshAutoGameInfo();
                    break;
                case E_Slots_BeginState.QuickBegin:
                    //快速启动实际上为开始状态
                    this.FuiPANDAMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Until-bonus wins over the other modes (AutoControl page 2). Unlimited uses page 0. A
        /// fixed count shows the remaining times and switches to page 1 once it reaches 0.
        /// </summary>
        public void RfreshAutoGameInfo()
        {
            //解锁状态直到奖励的状态
            if (this.autoGame_Info.UnitlBonus)
            {
                this.FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                this.FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
                return;
            }

            //解锁状态
            if (this.autoGame_Info.UnLimit)
            {
                this.FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                this.FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
            }
            else
            {
                this.FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
                this.FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.times.text = this.autoGame_Info.Times.ToString();
                FuiPANDAMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = autoGame_Info.Times > 0 ? 0 : 1;
            }
        }

        /// <summary>
        /// Only the bet buttons are affected; begin, stop and the other buttons keep their state.
        /// </summary>
        public void DisableAllButton()
        {
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Add.enabled = false;
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Reduce.enabled = false;
            this.FuiPANDAMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
        }

        public void OpenAllButton()
        {
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Add.enabled = true;
            this.FuiPANDAMain.Slots_BottomMenu.Btn_Reduce.enabled = true;
            this.FuiPANDAMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;

        }

        private void SetTransitionScale()
        {
            FuiPANDAMain.FreeGameAdd_2.timeScale = SlotsHelper.SlotsTimeScale;
            FuiPANDAMain.Slots_BottomMenu.FreeGame.@add.timeScale = SlotsHelper.SlotsTimeScale;
        }

        /// <summary>
        /// Walks every rate and keeps the last one whose bet fits in the gold, taking Id - 1 as its
        /// index. For example, with bets 100, 500 and 1000 and 600 gold it picks index 1. If no
        /// rate fits, RateIndex stays as it was.
        /// </summary>
        public void FindTargetIndex()
        {
            IGameConfig[] rates = PANDA_DateCenter.GetRates();
            for (int i = 0; i < rates.Length; i++)
            {
                //余额不足时，金额设置为当前余额的下注大小
                if (((PANDAYaFenRateConfig) rates[i]).rate * BaseScore <= SelfGold)
                {
                    RateIndex = (int) ((PANDAYaFenRateConfig) rates[i]).Id - 1;
                }
            }
            SetMaxYaFenTip(false);
            CurrentGoldRate = ((PANDAYaFenRateConfig) rates[RateIndex]).rate;
            this.SetYaFen();
        }

        private void OnClickAddYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                //锁定中不响应
                return;
            }
	        MusicSoundComponent.Instance.PlayButtonClickSound();
			// Increase wraps back to 0 after the highest unlocked rate; with max 3, pressing at 3
			// gives 0.
			if (RateIndex < GetMaxUnLockIndex())
            {
                RateIndex++;
            }
            else
            {
                RateIndex = 0;
            }

            if (RateIndex == GetMaxUnLockIndex())
            {
                SetMaxTip();
            }
            else
            {
                SetMaxYaFenTip(false);
            }

            CurrentGoldRate = ((PANDAYaFenRateConfig)PANDA_DateCenter.GetRates()[RateIndex]).rate;
            this.SetYaFen();
        }

        private void OnClickReduceYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                //锁定中不响应
                return;
            }
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Decrease wraps from 0 to the highest unlocked rate and shows the max tip there.
			if (RateIndex == 0)
            {
                RateIndex = GetMaxUnLockIndex();
                SetMaxTip();
            }
            else
            {
                RateIndex --;
                SetMaxYaFenTip(false);
            }

            CurrentGoldRate = ((PANDAYaFenRateConfig)PANDA_DateCenter.GetRates()[RateIndex]).rate;
            this.SetYaFen();
        }

        private void OnClickMaxYaFenButton()
        {
	        MusicSoundComponent.Instance.PlayButtonClickSound();
	        RateIndex = GetMaxUnLockIndex();
            SetMaxTip();

            CurrentGoldRate = ((PANDAYaFenRateConfig)PANDA_DateCenter.GetRates()[RateIndex]).rate;
            this.SetYaFen();
        }

        /// <summary>
        /// Searches down from the last rate for the first one whose UnlockVipLv the player's VIP
        /// level meets. Index 0 is never tested and is returned when nothing above it qualifies.
        /// With five rates where only the top two need a higher VIP, the result is 2.
        /// </summary>
        private int GetMaxUnLockIndex()
        {
            int index = PANDA_DateCenter.GetRates().Length - 1;
            for (int i = index; i > 0; i--)
            {
                if (((PANDAYaFenRateConfig)PANDA_DateCenter.GetRates()[i]).UnlockVipLv <= VIPHelper.GetVipLv())
                {
                    break;
                }
                index--;
            }

            return index;
        }

        private void SetMaxTip()
        {
            SetMaxYaFenTip(true);
            // At the max unlocked rate, the tip naming the next VIP level appears unless this is
            // already the last rate in the table.
            if (RateIndex != PANDA_DateCenter.GetRates().Length - 1)
            {
                FUITipComponent.Instance.ShowView(
                    TipLanguageId.SlotsVipLockTip(
                        PersonalLanguageId.GetPlayerVipLv(VIPHelper.GetVipLv() + 1)));
            }
        }

        private void SetMaxYaFenTip(bool isMax)
        {
            this.FuiPANDAMain.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }

        private void OnClickEnterFreeGameChoiceButton()
        {
	        MusicSoundComponent.Instance.PlayButtonClickSound();
	        // Only raises isClickFreeGameChoice on the state machine; clicks while it is already
	        // set change nothing.
	        if (!FSMComponent.isClickFreeGameChoice)
	        {
		        FSMComponent.isClickFreeGameChoice = true;
            }
        }

        private void OnClickFastButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Cycles through the time scales; with three scales the index goes 0, 1, 2, 0. The
            // choice is cached so ExitFreeGame can restore it.
            this.FastIndex = this.FastIndex + 1 == SlotsHelper.GetTimeScale().Count ? 0 : this.FastIndex +=1;
            SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[this.FastIndex];
            this.SetTimeScale();
            this.SlotsScrollComponent.SetSpeed(this.IsQuickGame ? EScrollSpeed.Quick : EScrollSpeed.Normal);
            this.SetTransitionScale();
            this.CachFastIndex = FastIndex;
        }

        public void EnterFreeGame()
        {
            // Free games always run at index 0 with the fast button disabled; CachFastIndex keeps
            // the player's choice.
            this.FuiPANDAMain.Slots_BottomMenu.Btn_fast.self.enabled = false;
            FastIndex = 0;
            SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[this.FastIndex];
            this.SlotsScrollComponent.SetSpeed(this.IsQuickGame ? EScrollSpeed.Quick : EScrollSpeed.Normal);
			this.SetTransitionScale();
        }

        public void ExitFreeGame()
        {
            // RefreshFastState runs first so the fast button's availability is set again before
            // the cached speed returns.
            RefreshFastState();
            this.FastIndex = this.CachFastIndex;
            SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[this.FastIndex];
            this.SlotsScrollComponent.SetSpeed(this.IsQuickGame ? EScrollSpeed.Quick : EScrollSpeed.Normal);
            this.SetTransitionScale();
        }

        private void OnClickFastLockButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
        }

        private void SetTimeScale()
        {
            // Only moves the fast button's controller page; the actual scale is set through
            // SlotsHelper.SlotsTimeScale.
            this.FuiPANDAMain.Slots_BottomMenu.Btn_fast.state.selectedIndex = (int) FastIndex;
        }

        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIPANDAHelpComponent>().Show();
        }

        private void SetGameInfo()
        {
            this.FuiPANDAMain.RoomInfo.roomIdText.text = $"NO:{Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName}";
        }

        /// <summary>
        /// A win of zero or below leaves the label empty rather than showing 0.
        /// </summary>
        private void SetWinGold(long value)
        {
            if (value > 0 )
            {
                GoldHelper.SetGold(this.FuiPANDAMain.Slots_BottomMenu.WinText, value);
            }
            else
            {
                this.FuiPANDAMain.Slots_BottomMenu.WinText.text = "";
            }
        }

        private void RemoveView()
        {
            // Removes the view by the name given in CreateView.
            Game.Scene.GetComponent<FUIComponent>().Remove("PANDAMain");
        }

        public override void Dispose()
        {
            if(IsDisposed)
                return;
            
           
            // Own tokens are cancelled before base.Dispose and before the view is removed.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;

            cancellationTokenSource_2?.Cancel();
            cancellationTokenSource_2 = null;

            base.Dispose();
            this.RemoveView();

            // The state machine's tokens are cancelled before it is disposed, and child components
            // are disposed before the view they are attached to.
            FSMComponent.cancellationTokenSource_win?.Cancel();
            FSMComponent.cancellationTokenSource_win = null;

            FSMComponent.CancellationTokenSource?.Cancel();
            FSMComponent.CancellationTokenSource = null;

            this.Ai_Component.Dispose();
            this.Ai_Component = null;
            this.SlotsScrollComponent.Dispose();
            this.SlotsInfo = null;
            FSMComponent.Dispose();
            this.FSMComponent = null;
            this.FuiPANDAMain.Dispose();
            this.FuiPANDAMain = null;
        }
    }
}
