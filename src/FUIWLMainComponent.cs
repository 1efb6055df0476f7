/*
 * Drives the main screen of a slot game. It builds the FairyGUI view, wires the bottom-menu
 * buttons and a long press on the spin button, and hands each spin to a state-machine component,
 * which reports back through SetResult, SetCanStop, AddGold and the tip and button setters. A bet
 * is an index into RateConfigs; the shown bet is the rate times BaseScore. Outside novice rooms,
 * SetBetState sorts that bet into playable, short of gold, or locked. totalGold is the balance and
 * changes at once; SelfGold is the displayed value, which follows after short delays and a tween.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace ETHotfix
{
	public class FUIWLMainComponent : Component
	{
		public FUIWLMain FuiWLMain { get; set; }

		public FUIWLSlotsScrollComponent SlotsScrollComponent { get; set; }

		public SlotsWLMianFSMComponent FSMComponent { get; set; }

		public M_Slots_WL_Info SlotsInfo { get; set; }

		public long AwardNoticId { get; set; }

		public AiComponent Ai_Component { get; set; }

		public FUIInGameToolComponent InGameToolComponent;

		/// <summary>
		/// Multiplier between a config rate and the displayed bet: a rate of 10 gives YaFen 300.
		/// </summary>
		public int BaseScore = 30;

		/// <summary>
		/// Writing this field directly skips the win-text refresh that the ScoreWin setter
		/// performs.
		/// </summary>
		public long scoreWin;

		/// <summary>
		/// The setter refreshes the win text before storing the value; ReadyBegin reads this to
		/// decide whether the idle tip replaces the win display.
		/// </summary>
		public long ScoreWin
		{
			get
			{
				return scoreWin;
			}
			set
			{
				SetWinGold(value);
				scoreWin = value;
			}
		}

		private long yafen;
		/// <summary>
		/// Also the amount compared against totalGold in every affordability check and deducted by
		/// YaFenCallBack.
		/// </summary>
		public long YaFen
		{
			get
			{
				return yafen;
			}
			set
			{
				yafen = value;
				SetYaFenText(value);
			}
		}

		private long selfGlod;
		/// <summary>
		/// Display-only gold; the tween in _AddGold writes intermediate values here, while
		/// totalGold holds the real balance.
		/// </summary>
		public long SelfGold
		{
			get
			{
				return selfGlod;
			}
			set
			{
				selfGlod = value;
				GoldHelper.SetGold(FuiWLMain.GoldAndShop.goldNumText, value);
			}
		}

		/// <summary>
		/// Index into SlotsHelper.GetTimeScale(); the fast button cycles it and SetTimeScale
		/// applies it to the engine clock.
		/// </summary>
		public int FastIndex;

		public int RateIndex;

		public long CurrentGoldRate;

		/// <summary>
		/// Indexes 0 and 1 count as normal speed; only 2 and above count as quick.
		/// </summary>
		public bool IsQuickGame
		{
			get
			{
				if (FastIndex <= 1)
					return false;

				return true;
			}
		}

		public long hongbao_Gold;

		public Slots_AutoGame autoGame_Info;

		/// <summary>
		/// Long press on the spin button, used to open the auto-game selection panel.
		/// </summary>
		private LongPressGesture begin_LongPress;

		/// <summary>
		/// Created in Awake and cancelled only in Dispose.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource;

		/// <summary>
		/// Replaced on each Begin or Scroll tip, so only the newest idle loop or delayed tip stays
		/// live.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource_Tip;

		/// <summary>
		/// Touch of the last spin tap, kept so a long press on the same touch can cancel that
		/// click.
		/// </summary>
		private int touchId;

		public bool isAutoStart { get; set; }

		/// <summary>
		/// The stop button is clickable only when this and isDelayOver are both true; see
		/// SetCanStop and DelayOpenStop.
		/// </summary>
		private bool isCanStop;

		public E_WL_LongType LongType { get; set; }
		/// <summary>
		/// Set by ReloadInit when state is restored after a reconnect.
		/// </summary>
		public bool IsReconnectFreeGame;

		public List<WL_Configs> RateConfigs;

		/// <summary>
		/// Running gold-count tween; killed with completion before a new one starts or a bet is
		/// deducted.
		/// </summary>
		Tweener ScoreTweener;

		/// <summary>
		/// Loop condition for BeginLoopIdelTip; cleared by the tip token's cancel registration and
		/// by every tip state except Begin.
		/// </summary>
		private bool isLoopIdelTip;
		public void Awake()
		{
			// Must run first, because every later step reads FuiWLMain.
			CreateView();

			autoGame_Info = new Slots_AutoGame();

			// Loaded before any bet is computed; RateIndex indexes this list everywhere.
			RateConfigs = WLEnumDefine.GetConfigs();

			SlotsScrollComponent = ComponentFactory.Create<FUIWLSlotsScrollComponent, FUIWL_SlotsScroll>(FuiWLMain.MainScroll);
			// The state machine receives this component and calls back into it during a spin.
			FSMComponent = ComponentFactory.Create<SlotsWLMianFSMComponent, FUIWLMainComponent>(this);

			InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(FuiWLMain.Menu);
			Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(FuiWLMain.DropGoods);

			Ai_Component = FuiWLMain.AddComponent<AiComponent>();
			FuiWLMain.AddComponent<WLAutoGameComponent>();

			//绑定事件
			FuiWLMain.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);
			FuiWLMain.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
			FuiWLMain.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);
			FuiWLMain.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);
			FuiWLMain.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton);
			FuiWLMain.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton);
			FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton);
			FuiWLMain.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);

			// Fires once after 0.5 seconds of holding the spin button and opens the auto panel
			// instead of spinning.
			begin_LongPress = new LongPressGesture(FuiWLMain.Slots_BottomMenu.begin);
			begin_LongPress.trigger = 0.5f;
			begin_LongPress.once = true;
			begin_LongPress.onAction.Add(OnShowAutoGameSelectView);

			FuiWLMain.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton);
			FuiWLMain.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton);
			FuiWLMain.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);

			// Starts at normal speed; SetTimeScale writes the global Time.timeScale, so every
			// scaled animation follows it.
			FastIndex = 0;
			SetTimeScale();
			SetTransitionScale();

			//进场动画
			Init();

			// Called once per reel as it stops, with index 0 to 4 in stop order.
			SlotsScrollComponent.ScrollFinish = (index) =>
			{
				//通知停止滚轮的动效
				SlotsScrollComponent.StopAllGuang();

				// PlayGuangList marks reels that get a highlight: when reel index stops and reel
				// index+1 is listed, that next reel lights up with a sound. On the last reel, any
				// running sound is stopped first.
				if (FSMComponent.SlotsWLResult.PlayGuangList.Count > 0)
				{
					if (index == 4)
						MusicSoundComponent.Instance.StopSound();

					if (FSMComponent.SlotsWLResult.PlayGuangList.Contains(index + 1))
					{
						MusicSoundComponent.Instance.PlaySound("sound_wl_men_1", 1f);
						SlotsScrollComponent.PlayGuang(index + 1);
					}
				}

				PlayTongQianMusic(index);

				// The fifth reel stopping ends the spin and moves the state machine to its finish
				// state.
				if (index == 4)
				{
					FSMComponent.SetState(FSMComponent.ScrollFinish_State);
				}
			};

			cancellationTokenSource = new CancellationTokenSource();
		}

		private void CreateView()
		{
			// The view is registered under the name "WLMain", which RemoveView later uses to
			// remove it.
			FUIComponent Fui = Game.Scene.GetComponent<FUIComponent>();
			FuiWLMain = FUIWLMain.CreateInstance();
			FuiWLMain.Name = "WLMain";
			FuiWLMain.MakeFullScreenAndCenter();
			Fui.Add(FuiWLMain, true);
		}

		//进入场景
		public void Init()
		{
			//房间信息包
			SetGameInfo();

			//打印金币
			ScoreWin = 0;

			// ScoreWin was just zeroed, so ReadyBegin also shows the begin tip.
			ReadyBegin();

			RefreshFastState();
		}

		private void SetYaFenText(long yafen)
		{
			GoldHelper.SetGold(FuiWLMain.Slots_BottomMenu.YaFenText, yafen);
		}

		//更换房间信息
		public void ChangeTableRefreshInfo()
		{
			//房间信息包
			SetGameInfo();

			// Restarts the idle tip loop with a fresh token.
			SetTipText(E_Slots_TipState.Begin);
			// Cancels the state machine's pending async work before the reels are reset, so no old
			// spin step lands on the new table.
			FSMComponent.cancellationTokenSource?.Cancel();
			SlotsScrollComponent.StopAllMovie();

			//清空快滚信息(趁轮子没动)
			SlotsScrollComponent.Init();
		}

		private void PlayTongQianMusic(int index)
		{
			// Each reel covers three consecutive cells in TongQian: reel 2 checks cells 6, 7 and
			// 8. One coin sound plays per matching cell.
			int j = index * 3 + 3;

			for (int i = index * 3; i < j; i++)
			{
				if (FSMComponent.SlotsWLResult.TongQian.Contains(i))
				{
					MusicSoundComponent.Instance.PlaySound("sound_wl_JinBi", 1f);
				}
			}
		}

		/// <summary>
		/// 本地数据断线重连赋值
		/// </summary>
		/// <param name="info"></param>
		public void ReloadInit(SlotsReconnectInfo info)
		{
			//赋值
			ScoreWin = info.Gold;
			// Restores the bet from the reconnect data instead of from RateIndex: a bet of 10
			// shows YaFen 300. RateIndex itself is left unchanged.
			CurrentGoldRate = info.Bet;
			YaFen = info.Bet * BaseScore;
			IsReconnectFreeGame = true;
			FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
			FSMComponent.FreeGameUseNum = info.UsedCount;

			// Reels are rebuilt only when the saved result has symbols; otherwise they keep their
			// current faces.
			if (info.Result.Count > 0)
				SlotsScrollComponent.Reload(new List<int>(info.Result));

			// Bet controls stay disabled while the restored round plays out.
			DisableAllButton();

			// When the free-game type was already chosen, the free-game layout, background and
			// counter are restored.
			if (info.IsHaveSelectTimes)
			{
				LongType = (E_WL_LongType)(18 - info.Symbol);

				SetBeginControl(E_Slots_BeginState.FreeGame);

				FuiWLMain.Bg.selectedIndex = 1;

				FuiWLMain.Slots_BottomMenu.FreeGame.add.Play();

				// Shows remaining over total: 10 total with 3 used gives "7/10".
				FuiWLMain.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.TotalFreeGameCount);
			}

			SetTipText(E_Slots_TipState.Win);
		}

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="info"></param>
		public void Reload(SlotsReconnectInfo info)
		{
			//开始状态机
			if (info.IsHaveSelectTimes)
			{
				// When the choice was already made, free games resume directly; otherwise the
				// state machine asks for the selection first.
				FSMComponent.SetState(FSMComponent.FreeGame_State);
			}
			else
			{
				FSMComponent.SetState(FSMComponent.FreeGameTimesSelect_State);
			}
		}

		private void SetWinGold(long value)
		{
			// Zero or negative wins clear the text instead of showing a number.
			if (value > 0)
			{
				GoldHelper.SetGold(FuiWLMain.Slots_BottomMenu.WinText, value);
			}
			else
			{
				FuiWLMain.Slots_BottomMenu.WinText.text = "";
			}
		}

		//可开始状态
		public void ReadyBegin()
		{
			SetBeginControl(E_Slots_BeginState.Begin);

			// After a win the win amount stays on screen; only a zero win brings back the idle
			// tip.
			if (ScoreWin == 0)
			{
				SetTipText(E_Slots_TipState.Begin);
			}

			OpenAllButton();
		}


		/// <summary>
		/// Runs 200 ms after the deduction. Killing with completion fires the tween's onComplete,
		/// so the display then snaps to the reduced balance.
		/// </summary>
		private async ETVoid _YaFenCallBack()
		{
			await TimerComponent.Instance.WaitAsync(200);

			ScoreTweener?.Kill(true);

			SelfGold = totalGold;
		}

		/// <summary>
		/// Deducts the bet from the real balance at once (1000 less 300 leaves 700); the displayed
		/// gold follows after the delay.
		/// </summary>
		public void YaFenCallBack()
		{
			long yafen = YaFen;

			//金钱变化
			totalGold = totalGold - yafen;

			_YaFenCallBack().Coroutine();
		}

		/// <summary>
		/// After 100 ms, counts the display up linearly over 0.5 seconds from whatever SelfGold
		/// holds once any previous tween has been finished. On completion the display snaps to
		/// totalGold.
		/// </summary>
		private async ETVoid _AddGold(long gold)
		{
			await TimerComponent.Instance.WaitAsync(100);

			//中奖金币滚动
			ScoreTweener?.Kill(true);
			double score = SelfGold;
			double newscore = score + gold;
			ScoreTweener = DOTween.To(() => score, (value) =>
			{
				SelfGold = (long)value;
			}, newscore, 0.5f).SetEase(Ease.Linear);
			ScoreTweener.onComplete = delegate ()
			{
				SelfGold = totalGold;
			};
		}

		//加钱
		public void AddGold(long gold)
		{
			// The balance changes immediately; only the display is delayed and animated.
			totalGold += gold;

			_AddGold(gold).Coroutine();

			// New gold may now cover the bet, so non-novice rooms re-evaluate the bet state.
			if (RoomHelper.CurrentRoomType != RoomTypeEnum.Novice)
			{
				SetBetState();
			}
		}

		public void CloseAIView()
		{
			// Page 1 of the Auto controller is the selection panel opened by the long press.
			if (FuiWLMain.Slots_BottomMenu.Auto.selectedIndex == 1)
				FuiWLMain.Slots_BottomMenu.Auto.selectedIndex = 0;
		}

		//更换包房信息
		private void SetGameInfo()
		{
			FuiWLMain.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
		}

		/// <summary>
		/// The real balance; SetBetState, the spin checks and the auto-game checks compare YaFen
		/// against it.
		/// </summary>
		public long totalGold;

		/// <summary>
		/// Seeds both the displayed and the real gold plus the bet index. Novice rooms set the bet
		/// directly and mark the maximum when the index is the highest level-unlocked one. Other
		/// rooms go through SetBetState, which also classifies locks.
		/// </summary>
		public void SetSelfGold(long gold, int index)
		{
			SelfGold = gold;

			totalGold = gold;

			RateIndex = index;

			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				CurrentGoldRate = RateConfigs[RateIndex].rate;
				YaFen = CurrentGoldRate * BaseScore;

				if (RateIndex == GetMaxUnLockIndex_NewPlayer())
				{
					SetMaxYaFenTip(true);
				}
				else
				{
					SetMaxYaFenTip(false);
				}
				return;
			}
			SetBetState();
		}

		public void SetLongType(int type)
		{
			LongType = (E_WL_LongType)type;

			// Adds to the existing total rather than replacing it: if the table gives 8 for this
			// type and the total was 0, it becomes 8.
			FSMComponent.TotalFreeGameCount += SlotsWLHelper.GetFreeGameTimes()[(int)LongType];

			//发送选择龙类型断线重连消息
			SlotsWLHelper.RequestSelectLongType(LongType).Coroutine();
		}

		public void SetNormalSymbol()
		{
			SlotsScrollComponent.SetNormalSymbol();
		}

		public void SetFreeGameSymbol()
		{
			SlotsScrollComponent.SetFreeGameSymbol(LongType);
		}

		/// <summary>
		/// Success arms the stop button (except during free games) and hands the result on. Any
		/// other code shows a dialog whose confirm leaves the game.
		/// </summary>
		public void SetResult(int state, M_Slots_WL_Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
		{
			if (state == ErrorCode.ERR_Success)
			{
				if (isFreeGame == false)
					SetCanStop(true);

				AwardNoticId = awardNoticeId;

				SetResult(slotsInfo);

				return;
			}

			FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong, () =>
			{
				InGameToolHelper.LeaveGame(true);
			});
		}

		#region 开启Stop
		bool isDelayOver;
		/// <summary>
		/// Used after a manual stop: the delay is marked over, but the button stays in its
		/// unclickable stop look.
		/// </summary>
		public void OpenStop()
		{
			isDelayOver = true;
			SetBeginControl(E_Slots_BeginState.StopNoClick);
		}

		/// <summary>
		/// Runs after the wait; if stopping is still allowed by then, shows the clickable Auto or
		/// Stop button.
		/// </summary>
		public async ETVoid DelayOpenStop(long times)
		{
			await SlotsHelper.Wait(times);

			isDelayOver = true;

			if (isCanStop)
			{
				if (isAutoStart)
					SetBeginControl(E_Slots_BeginState.Auto);
				else
					SetBeginControl(E_Slots_BeginState.Stop);
			}
		}

		/// <summary>
		/// False greys the button and arms a short delay. True shows the clickable button only if
		/// that delay has already passed; otherwise DelayOpenStop shows it when the wait ends.
		/// </summary>
		public void SetCanStop(bool iscanStop)
		{
			isCanStop = iscanStop;

			if (isCanStop == false)
			{
				isDelayOver = false;

				SetBeginControl(E_Slots_BeginState.StopNoClick);

				DelayOpenStop(50).Coroutine();
			}
			else
			{
				if (isDelayOver)
				{
					if (isAutoStart)
						SetBeginControl(E_Slots_BeginState.Auto);
					else
						SetBeginControl(E_Slots_BeginState.Stop);
				}
			}
		}

		#endregion

		#region 设置老虎机结果

		public void SetResult(M_Slots_WL_Info slotsInfo)
		{
			SlotsInfo = slotsInfo;

			// Computed first, because AddDelayTime needs PlayGuangList before the reels are told
			// where to stop.
			FSMComponent.SlotsWLResult = SlotsWLHelper.Calculate(SlotsInfo.Result, FSMComponent.IsInFreeGame);

			//设置Delay时间
			SlotsScrollComponent.AddDelayTime(FSMComponent.SlotsWLResult.PlayGuangList);

			//停止轮子有信息
			SlotsScrollComponent.SetResult(SlotsInfo.Result);
		}

		#endregion

		#region 设置自动游戏信息

		public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus = false)
		{
			// Novice rooms check only affordability; other rooms use E_Bet_State as last set by
			// SetBetState.
			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				if (YaFen > totalGold)
				{
					// The argument is true when the balance is below the relief limit.
					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, totalGold < VIPHelper.ReliefLimit);
					return;
				}
				autoGame_Info.UnLimit = UnLimit;
				autoGame_Info.Times = times;
				autoGame_Info.UnitlBonus = unitlBonus;

				SetBeginControl(E_Slots_BeginState.Auto);

				FSMComponent.SetState(FSMComponent.AutoStart_State);

				RefreshAutoGameInfo();

				return;
			}

			// Only a Normal bet starts auto play; the locked and short-of-gold states open pop-ups
			// instead.
			switch (E_Bet_State)
			{
				case E_Bet_State.Normal:

					autoGame_Info.UnLimit = UnLimit;
					autoGame_Info.Times = times;
					autoGame_Info.UnitlBonus = unitlBonus;

					SetBeginControl(E_Slots_BeginState.Auto);

					FSMComponent.SetState(FSMComponent.AutoStart_State);

					RefreshAutoGameInfo();
					break;

				case E_Bet_State.LockWithVip:

					MusicSoundComponent.Instance.PlayButtonClickSound();

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);

					break;

				case E_Bet_State.LockWithVipAndBind:

					MusicSoundComponent.Instance.PlayButtonClickSound();

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);

					Game.EventSystem.Run(EventIdType.ShowView_BindAward);

					break;

				case E_Bet_State.GoldNoEnough:

					MusicSoundComponent.Instance.PlayButtonClickSound();

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, totalGold < VIPHelper.ReliefLimit);

					break;
			}
		}

		//自动游戏开始回调
		public void AutoGameBeginCallBack()
		{
			//对AI数据进行减减
			if ((!autoGame_Info.UnLimit && !autoGame_Info.UnitlBonus))
			{
				autoGame_Info.Times--;
			}

			//刷新AI显示
			RefreshAutoGameInfo();
		}

		#endregion

		#region Button事件

		//开始
		public void OnClickBeginButton(EventContext context)
		{
			// Uses the same lock key as the bet buttons, so a spin and a bet change cannot run in
			// quick succession.
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
				return;

			// Taps during a running spin are ignored.
			if (FSMComponent.isRunState == true)
				return;

			// Stored so OnShowAutoGameSelectView can cancel this click if the press turns into a
			// long press.
			touchId = context.inputEvent.touchId;

			CloseAIView();

			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				// Marks the guide step; when NoviceOver reports true, the tap does nothing more.
				SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);

				if (SlotsNoviceGuideHelper.NoviceOver())
					return;

				if (YaFen > totalGold)
				{
					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, totalGold < VIPHelper.ReliefLimit);
					return;
				}
				FSMComponent.SetState(FSMComponent.Start_state);
				return;
			}

			switch (E_Bet_State)
			{
				case E_Bet_State.Normal:

					FSMComponent.SetState(FSMComponent.Start_state);

					break;

				case E_Bet_State.LockWithVip:

					MusicSoundComponent.Instance.PlayButtonClickSound();

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);

					break;

				case E_Bet_State.LockWithVipAndBind:

					MusicSoundComponent.Instance.PlayButtonClickSound();

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);

					Game.EventSystem.Run(EventIdType.ShowView_BindAward);

					break;

				case E_Bet_State.GoldNoEnough:

					MusicSoundComponent.Instance.PlayButtonClickSound();

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, totalGold < VIPHelper.ReliefLimit);

					break;
			}
		}

		//Stop
		public void OnClickStopButton()
		{
			// Stops the reels at once and clears the flag so repeated taps do nothing; OpenStop
			// then leaves the button unclickable.
			if (isCanStop == true)
			{
				SlotsScrollComponent.StopImmediately();
				isCanStop = false;

				OpenStop();
			}
		}

		private void OnClickFastButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			// Wraps at the end of the scale list: with three scales, 0 becomes 1, then 2, then 0.
			FastIndex = (FastIndex + 1) == SlotsHelper.GetTimeScale().Count ? 0 : ++FastIndex;

			SetTimeScale();
		}

		private void OnClickFastLockButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				// The locked fast button only explains the unlock condition, which differs between
				// novice and other rooms.
				FUITipComponent.Instance.ShowView(TipLanguageId.Slots_Experience_Speed);
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
			}
		}

		private void OnClickUpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			// Only the two locked states react; Normal and GoldNoEnough do nothing here.
			switch (E_Bet_State)
			{
				case E_Bet_State.LockWithVip:

					MusicSoundComponent.Instance.PlayButtonClickSound();

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);

					break;

				case E_Bet_State.LockWithVipAndBind:

					Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);

					Game.EventSystem.Run(EventIdType.ShowView_BindAward);

					break;
			}
		}

		private void SetTimeScale()
		{
			// Changes Unity's global time scale, so every scaled animation and tween speeds up;
			// the button page mirrors the index.
			Time.timeScale = (float)SlotsHelper.GetTimeScale()[FastIndex];

			FuiWLMain.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
		}

		//SetTransitionScale设置动效播放速度无效
		//手动修改动画速度
		private void SetTransitionScale()
		{
			// With ignoreEngineTimeScale off, these FairyGUI transitions follow Time.timeScale and
			// so speed up with the fast mode.
			FuiWLMain.FreeGameAdd.ignoreEngineTimeScale = false;
			FuiWLMain.Flower.t0.ignoreEngineTimeScale = false;
			FuiWLMain.Slots_BottomMenu.FreeGame.add.ignoreEngineTimeScale = false;
			FuiWLMain.Flower.t0.ignoreEngineTimeScale = false;
		}

		//长按
		private void OnShowAutoGameSelectView()
		{
			// Cancels the pending click of the same touch, so releasing after the long press does
			// not also spin.
			Stage.inst.CancelClick(touchId);

			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);

				// In novice rooms the panel opens only while NoviceOver reports false.
				if (!SlotsNoviceGuideHelper.NoviceOver())
				{
					FuiWLMain.Slots_BottomMenu.Auto.selectedIndex = 1;
				}
				return;
			}

			FuiWLMain.Slots_BottomMenu.Auto.selectedIndex = 1;
		}

		//结束自动
		public void OnAutoClickStopButton()
		{
			// A fresh object clears the counter and both auto modes at once.
			autoGame_Info = new Slots_AutoGame();

			isAutoStart = false;

			Ai_Component.StopAi();

			SetBeginControl(E_Slots_BeginState.StopNoClick);
		}

		//取消自动 非面板操作
		public void StopAuto()
		{
			// Does nothing unless auto play is running, so it is harmless to call after any spin.
			if (isAutoStart)
			{
				autoGame_Info = new Slots_AutoGame();

				isAutoStart = false;

				Ai_Component.StopAi();

				SetBeginControl(E_Slots_BeginState.StopNoClick);
			}
		}

		public void SetTipText(E_Slots_TipState state)
		{
			// Begin shows the idle tip and restarts its loop. Scroll shows the scroll tip after a
			// delay. AutoNoWin shows its tip at once. Win shows the win text. Each state first
			// cancels the previous tip token.
			switch (state)
			{
				case E_Slots_TipState.Begin:
					FuiWLMain.Slots_BottomMenu.TipText.visible = true;
					FuiWLMain.Slots_BottomMenu.WinText.visible = false;
					FuiWLMain.Slots_BottomMenu.winTip.visible = false;

					FuiWLMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);

					// The old loop is cancelled before the token is replaced, so two idle loops
					// never swap the text at once.
					cancellationTokenSource_Tip?.Cancel();
					cancellationTokenSource_Tip = new CancellationTokenSource();

					isLoopIdelTip = true;
					BeginLoopIdelTip(0, cancellationTokenSource_Tip.Token).Coroutine();

					break;

				case E_Slots_TipState.Scroll:

					isLoopIdelTip = false;

					cancellationTokenSource_Tip?.Cancel();
					cancellationTokenSource_Tip = new CancellationTokenSource();
					DelaySetTip(cancellationTokenSource_Tip.Token).Coroutine();

					break;

				case E_Slots_TipState.AutoNoWin:
					cancellationTokenSource_Tip?.Cancel();

					isLoopIdelTip = false;
					FuiWLMain.Slots_BottomMenu.TipText.visible = true;
					FuiWLMain.Slots_BottomMenu.WinText.visible = false;
					FuiWLMain.Slots_BottomMenu.winTip.visible = false;

					FuiWLMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);

					break;

				case E_Slots_TipState.Win:
					cancellationTokenSource_Tip?.Cancel();

					isLoopIdelTip = false;
					FuiWLMain.Slots_BottomMenu.TipText.visible = false;
					FuiWLMain.Slots_BottomMenu.WinText.visible = true;
					FuiWLMain.Slots_BottomMenu.winTip.visible = true;
					break;
			}
		}

		private async ETVoid DelaySetTip(CancellationToken cancellationToken)
		{
			// The delay applies only when the last result won gold, and it is 500 divided by the
			// time scale with a floor of 250: scale 1 gives 500, scale 2 gives 250, scale 4 gives
			// 125 and so 250.
			long WINTIPDELAY = 0;
			if (SlotsInfo != null)
			{
				if (SlotsInfo.Gold > 0)
				{
					WINTIPDELAY = (long)(500f / Time.timeScale > 250f ? 500f / Time.timeScale : 250f);
				}
			}

			await TimerComponent.Instance.WaitAsync(WINTIPDELAY, cancellationToken);

			FuiWLMain.Slots_BottomMenu.TipText.visible = true;
			FuiWLMain.Slots_BottomMenu.WinText.visible = false;
			FuiWLMain.Slots_BottomMenu.winTip.visible = false;

			FuiWLMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
		}

		/// <summary>
		/// Every 4000 ms, alternates the text between IdelStateTips[0] and [1], starting from the
		/// opposite of index. The cancel registration clears the flag, and the check after the wait
		/// keeps a cancelled loop from changing the text.
		/// </summary>
		public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
		{
			int beginIndex = index;

			cancellationToken.Register(() =>
			{
				isLoopIdelTip = false;
			});

			while (isLoopIdelTip)
			{
				await TimerComponent.Instance.WaitAsync(4000, cancellationToken);

				if (isLoopIdelTip)
				{
					if (beginIndex == 0)
						beginIndex = 1;
					else
						beginIndex = 0;

					FuiWLMain.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
				}
			}
		}
		#endregion

		#region 底部按钮方法
		//设置按键显示状态
		//开始按钮显示状态
		public void SetBeginControl(E_Slots_BeginState state)
		{
			// The enum value doubles as the controller page for these states; QuickBegin reuses
			// page 0, the begin look.
			switch (state)
			{
				case E_Slots_BeginState.Begin:
				case E_Slots_BeginState.FreeGame:
				case E_Slots_BeginState.Stop:
				case E_Slots_BeginState.StopNoClick:

					FuiWLMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;

					break;

				case E_Slots_BeginState.Auto:

					FuiWLMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;

					// The auto look also shows the mode or remaining count.
					RefreshAutoGameInfo();
					break;

				case E_Slots_BeginState.QuickBegin:

					FuiWLMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
					break;
			}
		}

		public void RefreshAutoGameInfo()
		{
			// Priority is until-bonus, then unlimited, then counted. In counted mode a count of 0
			// switches to the stop artwork.
			if (autoGame_Info.UnitlBonus)
			{
				//游戏次数状态变更
				FuiWLMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0; //[无限制]
				FuiWLMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2; //低于奖励停止
				return;
			}

			if (autoGame_Info.UnLimit)
			{
				//游戏次数状态变更
				FuiWLMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0; //[无限制]
				FuiWLMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0; //正常框体美术
				return;
			}

			FuiWLMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1; //[无限制]
			FuiWLMain.Slots_BottomMenu.Btn_AutoStart.times.text = autoGame_Info.Times.ToString();
			FuiWLMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = autoGame_Info.Times > 0 ? 0 : 1; //autoGame_Info.Times > 0 ? 正常框体美术 : 正常停止美术
			return;
		}

		/// <summary>
		/// Affects only the three bet controls; the spin and stop buttons are untouched.
		/// </summary>
		public void DisableAllButton()
		{
			FuiWLMain.Slots_BottomMenu.Btn_Add.enabled = false;
			FuiWLMain.Slots_BottomMenu.Btn_Reduce.enabled = false;
			FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
		}

		public void OpenAllButton()
		{
			FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
			FuiWLMain.Slots_BottomMenu.Btn_Add.enabled = true;
			FuiWLMain.Slots_BottomMenu.Btn_Reduce.enabled = true;
		}

		private void OnClickAddYaFenButton()
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
				return;

			if (FSMComponent.isRunState == true)
				return;

			MusicSoundComponent.Instance.PlayButtonClickSound();

			// Novice rooms wrap inside the level-unlocked range: with the highest unlocked index
			// 3, index 3 goes back to 0.
			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				if (RateIndex < GetMaxUnLockIndex_NewPlayer())
				{
					RateIndex++;
				}
				else
				{
					RateIndex = 0;
				}

				if (RateIndex == GetMaxUnLockIndex_NewPlayer())
				{
					// SetMaxTip also shows the level-lock tip unless the bet is already the last
					// config.
					SetMaxTip();
				}
				else
				{
					SetMaxYaFenTip(false);
				}

				CurrentGoldRate = RateConfigs[RateIndex].rate;
				YaFen = CurrentGoldRate * BaseScore;

				return;
			}

			// Other rooms wrap across every config, locked ones included; SetBetState then marks a
			// locked bet and shows its unlock tip.
			if (RateIndex < RateConfigs.Count - 1)
			{
				RateIndex++;
			}
			else
			{
				RateIndex = 0;
			}

			SetBetState();
		}

		private void OnClickReduceYaFenButton()
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
				return;

			if (FSMComponent.isRunState == true)
				return;

			MusicSoundComponent.Instance.PlayButtonClickSound();

			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				// From 0, novice rooms wrap to the highest level-unlocked index and show the max
				// tip.
				if (RateIndex == 0)
				{
					RateIndex = GetMaxUnLockIndex_NewPlayer();
					SetMaxTip();
				}
				else
				{
					RateIndex--;
					SetMaxYaFenTip(false);
				}

				CurrentGoldRate = RateConfigs[RateIndex].rate;
				YaFen = CurrentGoldRate * BaseScore;
				return;
			}

			// From 0, other rooms wrap to the last config, which may be locked.
			if (RateIndex != 0)
			{
				RateIndex--;
			}
			else
			{
				RateIndex = RateConfigs.Count - 1;
			}

			SetBetState();
		}

		private void OnClickMaxYaFenButton()
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
				return;

			if (FSMComponent.isRunState == true)
				return;

			MusicSoundComponent.Instance.PlayButtonClickSound();

			// Jumps to the highest unlocked bet and does nothing when it is already selected.
			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				if (RateIndex != GetMaxUnLockIndex_NewPlayer())
				{
					RateIndex = GetMaxUnLockIndex_NewPlayer();
					CurrentGoldRate = RateConfigs[RateIndex].rate;
					YaFen = CurrentGoldRate * BaseScore;
					SetMaxYaFenTip(true);
				}
			}
			else
			{
				if (RateIndex != GetMaxUnLockIndex())
				{
					RateIndex = GetMaxUnLockIndex();

					SetBetState();
				}
			}
		}

		int GetMaxUnLockIndex_NewPlayer()
		{
			// Scans down from the top while a config's level requirement exceeds the player level,
			// never going below 0, so index 0 is returned even when locked. With UnLockLv 1, 1, 5,
			// 10 and level 4, it returns 1.
			int index = RateConfigs.Count - 1;
			for (int i = index; i > 0; i--)
			{
				//当前下注等级 > 玩家当前等级
				if (RateConfigs[i].UnLockLv > LvUpHelper.GetPlayerLv())
				{
					index--;
				}
				else
				{
					break;
				}
			}
			return index;
		}

		int GetMaxUnLockIndex()
		{
			// Scans down from the top and stops at 0. Without VIP a config needs both its VIP
			// level and BindLimit within BindState; with VIP only the VIP level counts. With VIP
			// 0, UnlockVipLv 0, 0, 0, 1, BindLimit 0, 0, 1, 0 and BindState 0, index 3 fails VIP,
			// index 2 fails binding, and the result is 1.
			int index = RateConfigs.Count - 1;

			//非VIP
			if (VIPHelper.GetVipLv() == 0)
			{
				for (int i = index; i > 0; i--)
				{
					if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
					{
						index--;
						continue;
					}
					else
					{
						if (RateConfigs[i].BindLimit > UserInfoComponent.Instance.BindState)
						{
							index--;
						}
						else
						{
							break;
						}
					}
				}
				return index;
			}

			//是VIP
			for (int i = index; i > 0; i--)
			{
				if (RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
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

			// At the last config nothing remains to unlock, so the level-lock tip is skipped.
			if (RateIndex != RateConfigs.Count - 1)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.SlotsLvLockTip(LvUpHelper.GetPlayerLv() + 1));
			}
		}

		private void SetMaxYaFenTip(bool isMax)
		{
			FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
		}

		private void OnClickShopButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			Game.EventSystem.Run(EventIdType.ShowView_Shop);
		}

		private void OnClickHelpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			Game.Scene.GetComponent<FUIWLHelpComponent>().Show();
		}
		#endregion


		/// <summary>
		/// Creates a gold icon at vector, waits 300 ms, flies it for 0.7 s to FlyEndPos, then
		/// disposes it after 700 ms; its transitions follow the engine time scale.
		/// </summary>
		public async ETVoid CreatGoldFly(Vector2 vector)
		{
			FUIWL_Gold gold = FUIWL_Gold.CreateInstance();
			gold.t0.ignoreEngineTimeScale = false;
			gold.t1.ignoreEngineTimeScale = false;
			FuiWLMain.self.AddChild(gold.self);
			gold.self.xy = vector;
			gold.self.SetPivot(0f, 0f);

			await SlotsHelper.Wait(300);

			CreateBezierCurveTween(gold.self, vector);

			await SlotsHelper.Wait(700);

			gold.Dispose();
		}

		public void CreateBezierCurveTween(GComponent component, Vector2 vector)
		{
			GPath path = new GPath();
			List<GPathPoint> points = new List<GPathPoint>();
			// The first point carries two control points, so the segment to FlyEndPos is a Bezier
			// curve rather than a plain line.
			points.Add(new GPathPoint(vector, vector, FuiWLMain.FlyEndPos.xy));
			points.Add(new GPathPoint(FuiWLMain.FlyEndPos.xy));

			path.Create(points);

			GTween.To(vector, FuiWLMain.FlyEndPos.xy, 0.7f).SetTarget(component, TweenPropType.XY).SetPath(path).SetEase(EaseType.Linear);
		}

		public void PlayFlower(int rate)
		{
			// A rate of 5 shows "x5".
			FuiWLMain.Flower.Time.text = "x" + rate;
			FuiWLMain.Flower.t0.Play();
		}

		public void NoviceGuideLvUp()
		{
			// Plays the spine animation once, hides it after one second, then raises the bet to
			// the newly unlocked maximum.
			FuiWLMain.Slots_BottomMenu.spine_anim.spineAnimation.Initialize(false);
			FuiWLMain.Slots_BottomMenu.spine_anim.visible = true;
			FuiWLMain.Slots_BottomMenu.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation", false);
			DelayHideSpinAnim().Coroutine();

			SetNoviceMaxYaFen();
		}

		//下注等级变化
		public void ChangeYaFen()
		{
			// Runs only in novice rooms, after a level up, and when the level up unlocked a bet
			// above the current one; the flag is cleared only when handled.
			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice && SlotsNoviceGuideHelper.IsLvUp && IsHaveChange())
			{
				NoviceGuideLvUp();
				SlotsNoviceGuideHelper.IsLvUp = false;
			}
		}

		public bool IsHaveChange()
		{
			// Scans upward and stops at the first locked config, keeping the last unlocked index
			// before it. With UnLockLv 1, 1, 5, 10 and level 4 this gives 1, so the result is true
			// only when RateIndex is 0.
			int index = 0;
			for (int i = 0; i < RateConfigs.Count; i++)
			{
				if (RateConfigs[i].UnLockLv > LvUpHelper.GetPlayerLv())
				{
					break;
				}
				index = i;
			}

			//解锁 >
			if (index > RateIndex)
			{
				return true;
			}

			return false;
		}

		private void SetNoviceMaxYaFen()
		{
			// Same upward scan as IsHaveChange; the bet is only ever raised here, never lowered.
			int index = 0;
			for (int i = 0; i < RateConfigs.Count; i++)
			{
				if (RateConfigs[i].UnLockLv > LvUpHelper.GetPlayerLv())
				{
					break;
				}
				index = i;
			}

			if (index > RateIndex)
			{
				RateIndex = index;
				CurrentGoldRate = RateConfigs[RateIndex].rate;
				YaFen = CurrentGoldRate * BaseScore;
			}
		}

		public async ETVoid DelayHideSpinAnim()
		{
			await SlotsHelper.Wait(1000L);
			FuiWLMain.Slots_BottomMenu.spine_anim.visible = false;
		}

		public void NoviceGuideSpin(bool isShow)
		{
			FuiWLMain.Slots_BottomMenu.Novice_Spine.visible = isShow;
		}

		public void RefreshFastState()
		{
			// Novice rooms use only the novice level limit. Other rooms unlock on any VIP level or
			// on the normal level limit. The lock button and the fast button are shown in turn,
			// never together.
			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = LvUpHelper.GetPlayerLv() < LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
				FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
				FuiWLMain.Slots_BottomMenu.Btn_fast.self.enabled = LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
				return;
			}

			if (VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
			{
				FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
				FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = true;
				FuiWLMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
			}
			else
			{
				FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = false;
				FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = true;
			}
		}

		public void Vip_Up()
		{
			// VIP changes the unlock checks, so non-novice rooms recompute the bet state and may
			// unlock the fast button.
			if (RoomHelper.CurrentRoomType != RoomTypeEnum.Novice)
			{
				if (VIPHelper.GetVipLv() > 0)
				{
					FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					FuiWLMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
					FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = true;
				}
				SetBetState();
			}
		}

		public void Lv_Up()
		{
			if (RoomHelper.CurrentRoomType == RoomTypeEnum.Novice)
			{
				if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
				{
					FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					FuiWLMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
					FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = true;

					// On reaching exactly the novice limit level, speed jumps to the fastest
					// scale; later levels keep the player's choice.
					if (LvUpHelper.GetPlayerLv() == LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
					{
						FastIndex = SlotsHelper.GetTimeScale().Count - 1;
						SetTimeScale();
					}
				}
			}
			else
			{
				if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
				{
					FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					FuiWLMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
					FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = true;
				}
			}
		}

		void RemoveView()
		{
			Game.Scene.GetComponent<FUIComponent>().Remove("WLMain");
		}

		public override void Dispose()
		{
			// Guards against a second call, which would cancel and dispose children again.
			if (this.IsDisposed)
			{
				return;
			}

			// Tokens are cancelled first, so pending tip loops and waits stop before the view and
			// children go away.
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;

			cancellationTokenSource_Tip?.Cancel();
			cancellationTokenSource_Tip = null;

			base.Dispose();

			RemoveView();

			FSMComponent.cancellationTokenSource?.Cancel();
			FSMComponent.cancellationTokenSource = null;

			Ai_Component.Dispose();
			Ai_Component = null;

			SlotsScrollComponent.Dispose();

			SlotsInfo = null;

			FSMComponent.Dispose();
			FSMComponent = null;
		}

		/// <summary>
		/// Written only by SetBetState; the novice paths neither read nor update it.
		/// </summary>
		public E_Bet_State E_Bet_State;

		//绑定成功
		public void BindSuccess()
		{
			// Binding changes the BindLimit checks in GetMaxUnLockIndex, so non-novice rooms
			// recompute.
			if (RoomHelper.CurrentRoomType != RoomTypeEnum.Novice)
			{
				SetBetState();
			}
		}
		//游戏内等级变化
		private void SetBetState()
		{
			// Rate and bet always follow RateIndex here; with totalGold 250 and a rate of 10 the
			// bet is 300, giving GoldNoEnough.
			CurrentGoldRate = RateConfigs[RateIndex].rate;
			YaFen = CurrentGoldRate * BaseScore;

			// Within the unlocked range the state depends only on gold. Beyond it, a config with a
			// BindLimit needs both binding and VIP, and the lock tip changes with it.
			if (RateIndex <= GetMaxUnLockIndex())
			{
				if (RateIndex == GetMaxUnLockIndex())
				{
					SetMaxYaFenTip(true);
				}
				else
				{
					SetMaxYaFenTip(false);
				}

				if (totalGold >= YaFen)
				{
					E_Bet_State = E_Bet_State.Normal;
				}
				else
				{
					E_Bet_State = E_Bet_State.GoldNoEnough;
				}
			}
			else
			{
				SetMaxYaFenTip(false);
				if (RateConfigs[RateIndex].BindLimit > 0)
				{
					E_Bet_State = E_Bet_State.LockWithVipAndBind;
					FuiWLMain.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_BindAndVIP1;
				}
				else
				{
					E_Bet_State = E_Bet_State.LockWithVip;
					FuiWLMain.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_UpVIP(RateConfigs[RateIndex].UnlockVipLv);
				}
			}

			// The enum value doubles as the lock-panel controller page.
			FuiWLMain.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
		}
	}
}
