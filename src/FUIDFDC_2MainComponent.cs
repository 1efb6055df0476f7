/*
 * Runs the main screen of a reel game: it builds the view, wires the bottom-menu buttons, and
 * creates the scroll and state-machine components, passing this component to the state machine. A
 * spin starts when the begin button or auto mode moves the state machine into a start state. The
 * result arrives through SetResult, which scores it and hands it to the scroll component. As each
 * reel stops, the ScrollFinish callback plays gong and door effects, and reel index 4 moves the
 * state machine to its scroll-finish state. The balance is kept in totalGold at once, while the
 * shown SelfGold catches up by delayed snaps and tweens. The bet is an index into RateConfigs,
 * capped by player level in Free rooms and by VIP level and bind state elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
	public class FUIDFDC_2MainComponent : Component
    {
		public FUIInGameToolComponent InGameToolComponent;

		/// <summary>
		/// Order matters here. CreateView must run first because every later step reads
		/// FuiDFDCMain. FastIndex is set before SetTimeScale indexes the speed list with it. The
		/// ScrollFinish callback reads FSMComponent, so the state machine is created before any
		/// spin can start.
		/// </summary>
		public void Awake()
        {
			CreateView();
			autoGame_Info = new Slots_AutoGame();
			RateConfigs = DFDC_2EnumDefine.GetConfigs();
			SlotsScrollComponent = ComponentFactory.Create<FUIDFDC_2SlotsScrollComponent, FUIDFDC_2SlotsScroll>(FuiDFDCMain.MainScroll);
			FSMComponent = ComponentFactory.Create<SlotsDFDC_2MianFSMComponent, FUIDFDC_2MainComponent>(this);
			Ai_Component = FuiDFDCMain.AddComponent<AiComponent>();
			InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(FuiDFDCMain.Menu);
			Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(FuiDFDCMain.DropGoods);
			AutoGameComponent = FuiDFDCMain.AddComponent<DFDC_2AutoGameComponent>();
			FuiDFDCMain.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton);
			FuiDFDCMain.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton);
			FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton);
			FuiDFDCMain.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);
			// Holding begin for 0.5 s fires once per press and opens the auto-game selector. The
			// handler cancels the click for the touch id last stored by OnClickBeginButton.
			begin_LongPress = new LongPressGesture(FuiDFDCMain.Slots_BottomMenu.begin);
			begin_LongPress.trigger = 0.5f;
			begin_LongPress.once = true;
			begin_LongPress.onAction.Add(OnShowAutoGameSelectView);
			FastIndex = 0;
			SetTimeScale();
			SetTransitionScale();
			Init();
			// Runs as each reel stops. Index 4 is the last reel. PlayTongLuo marks that reel's
			// gong cells. If the next reel (index + 1) is in PlayLuoList, that reel gets the door
			// sound and frame. For example, with PlayLuoList = {3}, reel 3 is framed when reel 2
			// stops.
			SlotsScrollComponent.ScrollFinish = (index) =>
			{
				PlayTongLuo(index);
				SlotsScrollComponent.StopAllMenKuang();
				if (FSMComponent.SlotsDFDCResult.PlayLuoList.Count > 0)
				{
					if (index == 4)
					{
						MusicSoundComponent.Instance.StopSound();
					}

					if (FSMComponent.SlotsDFDCResult.PlayLuoList.Contains(index + 1))
					{
						MusicSoundComponent.Instance.PlaySound("sound_dfdc2_men_1");
						SlotsScrollComponent.PlayMenKuang(index + 1);
					}
				}

				if (index == 4)
				{
					FSMComponent.SetState(FSMComponent.ScrollFinish_State);
				}
			};

			// Fills the free-game panel's count text with 10 at startup.
			SetFreeGameTimes(10);
			cancellationTokenSource_1 = new CancellationTokenSource();
        }

		/// <summary>
		/// Used on table change: resets the tip, cancels the state machine's pending work, stops
		/// reel animations and shows the new table name.
		/// </summary>
		public void ChangeTableRefreshInfo()
		{
			SetTipText(E_Slots_TipState.Begin);
			FSMComponent.cancellationTokenSource?.Cancel();
			SlotsScrollComponent.StopAllMovie();
			SetGameInfo();
		}

		public FUIDFDC_2Main FuiDFDCMain { get; set; }
		public FUIDFDC_2SlotsScrollComponent SlotsScrollComponent { get; set; }
		public SlotsDFDC_2MianFSMComponent FSMComponent { get; set; }
		public M_Slots_DFDC2Info SlotsInfo { get; set; }
		/// <summary>
		/// The bet is BaseScore times the current rate, so a rate of 100 gives YaFen = 8800.
		/// </summary>
		public int BaseScore = 88;
		public long scoreWin;
		/// <summary>
		/// The setter redraws the win text before storing the value; a zero or negative value
		/// blanks the text.
		/// </summary>
		public long ScoreWin
		{
			get { return scoreWin; }
			set
			{
				SetWinGold(value);
				scoreWin = value;
			}
		}

		private long yafen;
		public long YaFen
		{
			get { return yafen; }
			set
			{
				yafen = value;
				SetYaFenText();
			}
		}
		
		/// <summary>
		/// Shown balance only. totalGold holds the real figure, and this value is moved toward it
		/// by the snaps and tweens below.
		/// </summary>
		private long selfGlod;
		public long SelfGold
		{
			get { return selfGlod; }
			set
			{
				selfGlod = value;
				GoldHelper.SetGold(FuiDFDCMain.GoldAndShop.goldNumText, value);
			}
		}
		
		private long grand;
		public long Grand
		{
			get { return grand; }
			set
			{
				GoldHelper.SetGold(FuiDFDCMain.GrandText, value);
				grand = value;
			}
		}

		public int FastIndex;
		public long CurrentGoldRate;
		public int RateIndex;
		public Slots_AutoGame autoGame_Info;
		public long AwardNoticeId { get; set; }
		private LongPressGesture begin_LongPress;

		private int touchId;

		public E_Bet_State E_Bet_State;

		/// <summary>
		/// Quick mode counts only from speed index 2 upward; indexes 0 and 1 report false.
		/// </summary>
		public bool IsQuickGame
		{
			get
			{
				if (FastIndex <= 1)
				{
					return false;
				}

				return true;
			}
		}

		public AiComponent Ai_Component { get; set; }

		/// <summary>
		/// Guards the grand-jackpot tween: SetGrandJackPort cancels it to kill the previous tween.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource;
		private CancellationTokenSource cancellationTokenSource_1;
		/// <summary>
		/// Owned by SetTipText. Cancelling it ends whichever idle-loop or delayed-tip coroutine is
		/// running.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource_Tip;
		private CancellationTokenSource cancellationTokenSource_Novice;
		public DFDC_2AutoGameComponent AutoGameComponent { get; set; }
		public bool isAutoStart { get; set; }

		private void SetYaFenText()
		{
			GoldHelper.SetGold(FuiDFDCMain.Slots_BottomMenu.YaFenText, YaFen);
		}

		/// <summary>
		/// The view is registered under the name "DFDC_2Main", and RemoveView removes it by that
		/// same name, so the two must match.
		/// </summary>
		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			FuiDFDCMain = FUIDFDC_2Main.CreateInstance();
			FuiDFDCMain.Name = "DFDC_2Main";
			FuiDFDCMain.MakeFullScreenAndCenter();
			fuiComponent.Add(FuiDFDCMain, true);
		}

		public GObject GObject => FuiDFDCMain.GObject;

		private bool isCanStop;
		public bool IsReconnectFreeGame;
		public List<DFDC_2Configs> RateConfigs;

		/// <summary>
		/// Each reel owns three consecutive cells, index*3 to index*3+2; reel 2, for example,
		/// covers cells 6, 7 and 8. Only cells listed in the result's luo set are shown as doors.
		/// </summary>
		private void PlayTongLuo(int index)
		{
			for (int i = index * 3; i < index * 3 + 3; i++)
			{
				if (FSMComponent.SlotsDFDCResult.luo.Contains(i))
				{
					SlotsScrollComponent.SetMen(i);
				}
			}
		}

		/// <summary>
		/// Restores a free game after reconnecting. YaFen is rebuilt from the saved bet, and the
		/// reels are reloaded only when a saved result exists. The counter shows remaining over
		/// total: total 10 with 3 used shows "7/10". IsReconnectFreeGame is set here and makes
		/// ShowEmas skip its view.
		/// </summary>
		public void ReloadInit(SlotsReconnectInfo info)
		{
			ScoreWin = info.Gold;
			CurrentGoldRate = info.Bet;
			SetSymbol();
			YaFen = BaseScore * CurrentGoldRate;
			IsReconnectFreeGame = true;
			FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
			FSMComponent.FreeGameUseNum = info.UsedCount;
			if (info.Result.Count > 0)
			{
				SlotsScrollComponent.Reload(new List<int>(info.Result));
			}

			DisableAllButton();
			SetBeginControl(E_Slots_BeginState.FreeGame);
			SetTipText(E_Slots_TipState.Win);
			FuiDFDCMain.Bg.selectedIndex = 1;
			FuiDFDCMain.Slots_BottomMenu.FreeGame.add.Play();
			FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.TotalFreeGameCount);
		}

		public void Reload()
		{
			FSMComponent.SetState(FSMComponent.FreeGame_State);
		}

		private void SetWinGold(long value)
		{
			if (value > 0)
			{
				GoldHelper.SetGold(FuiDFDCMain.Slots_BottomMenu.WinText, value);
			}
			else
			{
				FuiDFDCMain.Slots_BottomMenu.WinText.text = "";
			}
		}


		public void ShowEmas()
		{
			if (!IsReconnectFreeGame)
			{
				Game.Scene.GetComponent<FUIDFDC_2EmasComponent>().ShowView();
			}
		}

		/// <summary>
		/// Making these transitions follow the engine time scale lets them speed up together with
		/// Time.timeScale, which SetTimeScale changes.
		/// </summary>
		private void SetTransitionScale()
		{
			FuiDFDCMain.DFDCFreeGame.t1.ignoreEngineTimeScale = false;
			FuiDFDCMain.DFDCFreeGame.t2.ignoreEngineTimeScale = false;
			FuiDFDCMain.bg_normal.ignoreEngineTimeScale = false;
			FuiDFDCMain.bg_FreeGame.ignoreEngineTimeScale = false;
			FuiDFDCMain.PlayJp.ignoreEngineTimeScale = false;
			FuiDFDCMain.Slots_BottomMenu.FreeGame.add.ignoreEngineTimeScale = false;
			FuiDFDCMain.juBaoPen.getGlod.ignoreEngineTimeScale = false;
			FuiDFDCMain.juBaoPen.open.ignoreEngineTimeScale = false;
		}

		/// <summary>
		/// Restores normal symbols and switches the main state controller to page 4.
		/// </summary>
		public void SetSymbol()
		{
			SetNormalSymbol();
			FuiDFDCMain.state.selectedIndex = 4;
		}

		public void SetNormalSymbol()
		{
			SlotsScrollComponent.SetNormalSymbol();
		}

		public void SetFreeGameSymbol()
		{
			SlotsScrollComponent.SetFreeGameSymbol();
		}

		/// <summary>
		/// A state of 0 is success; any other state shows a network error dialog whose confirm
		/// leaves the game. Only non-free spins mark the stop button as allowed, and this happens
		/// before the result is applied.
		/// </summary>
		public void SetResult(int state, M_Slots_DFDC2Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
		{
			if (state == 0)
			{
				if (!isFreeGame)
				{
					SetCanStop(true);
				}

				AwardNoticeId = awardNoticeId;
				SetResult(slotsInfo);
			}
			else
			{
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong, () => { InGameToolHelper.LeaveGame(true); });
			}
		}

		public void OpenStop()
		{
			isDelayOver = true;
			SetBeginControl(E_Slots_BeginState.StopNoClick);
		}

		private bool isDelayOver;

		/// <summary>
		/// Runs after SetCanStop(false). Once the wait ends, it shows the stop button, or the auto
		/// button during auto play, only if stopping has been allowed in the meantime.
		/// </summary>
		public async ETVoid DelayOpenStop(long times)
		{
			await SlotsHelper.Wait(times);
			isDelayOver = true;
			if (isCanStop)
			{
				if (isAutoStart)
				{
					SetBeginControl(E_Slots_BeginState.Auto);
				}
				else
				{
					SetBeginControl(E_Slots_BeginState.Stop);
				}
			}
		}

		/// <summary>
		/// Stop needs two conditions: a result must be allowed (isCanStop) and the 50 ms delay must
		/// be over (isDelayOver). Whichever of SetCanStop(true) and DelayOpenStop happens second
		/// shows the button. This keeps the stop button from appearing before the reels have spun
		/// for a moment.
		/// </summary>
		public void SetCanStop(bool iscanStop)
		{
			isCanStop = iscanStop;
			if (!isCanStop)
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
					{
						SetBeginControl(E_Slots_BeginState.Auto);
					}
					else
					{
						SetBeginControl(E_Slots_BeginState.Stop);
					}
				}
			}
		}

		/// <summary>
		/// The scored result must be stored on the state machine before the reels get their
		/// targets, because the ScrollFinish callback reads its PlayLuoList and luo as each reel
		/// stops. PlayLuoList also goes to AddDelayTime before SetResult.
		/// </summary>
		public void SetResult(M_Slots_DFDC2Info slotsInfo)
		{
			SlotsInfo = slotsInfo;
			FSMComponent.SlotsDFDCResult = SlotsDFDC_2Helper.Calculate(SlotsInfo.Result);
			SlotsScrollComponent.AddDelayTime(FSMComponent.SlotsDFDCResult.PlayLuoList);
			SlotsScrollComponent.SetResult(SlotsInfo.Result);
		}

		private bool isLoopIdelTip;

		public void Init()
		{
			SetGameInfo();
			ScoreWin = 0;
			ReadyBegin();
			RefreshFastState();
		}

		/// <summary>
		/// Sets both SelfGold and totalGold from the server so later tweens start from the same
		/// figure. In Free rooms the rate comes straight from RateIndex, and the max-bet mark
		/// lights when the index equals the level cap. Other rooms go through SetBetState, which
		/// also sends the bet switch.
		/// </summary>
		public void SetJpAndGold(MP2C_TableSlotsDFDC2Info info, int index)
		{
			SelfGold = info.Gold;
			totalGold = info.Gold;
			RateIndex = index;
			SetSymbol();
			SlotsScrollComponent.Init();
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				CurrentGoldRate = RateConfigs[RateIndex].rate;
				YaFen = CurrentGoldRate * BaseScore;
				SlotsDFDC_2Helper.SwitchBet(CurrentGoldRate).Coroutine();
				if (RateIndex == GetMaxUnLockIndex_NewPlayer())
				{
					SetMaxYaFenTip(true);
				}
				else
				{
					SetMaxYaFenTip(false);
				}
			}
			else
			{
				SetBetState(true);
			}
		}

		/// <summary>
		/// In Free rooms the novice state is advanced first, and the selector opens only while
		/// NoviceOver() returns false. Other rooms always open it.
		/// </summary>
		private void OnShowAutoGameSelectView()
		{
			Stage.inst.CancelClick(touchId);
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);
				if (!SlotsNoviceGuideHelper.NoviceOver())
				{
					FuiDFDCMain.Slots_BottomMenu.Auto.selectedIndex = 1;
					return;
				}
			}
			else
			{
				FuiDFDCMain.Slots_BottomMenu.Auto.selectedIndex = 1;
			}
		}

		public void CloseAIView()
		{
			if (FuiDFDCMain.Slots_BottomMenu.Auto.selectedIndex == 1)
			{
				FuiDFDCMain.Slots_BottomMenu.Auto.selectedIndex = 0;
			}
		}

		private void SetGameInfo()
		{
			FuiDFDCMain.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
		}

		/// <summary>
		/// The begin tip is shown only when there is no win, so a win shown from the last spin
		/// stays visible.
		/// </summary>
		public void ReadyBegin()
		{
			SetBeginControl(E_Slots_BeginState.Begin);
			if (ScoreWin == 0)
			{
				SetTipText(E_Slots_TipState.Begin);
			}

			OpenAllButton();
		}

		/// <summary>
		/// Each case cancels the previous tip token first, so only one coroutine ever writes
		/// TipText.
		/// </summary>
		public void SetTipText(E_Slots_TipState state)
		{
			switch (state)
			{
				case E_Slots_TipState.Begin:
					FuiDFDCMain.Slots_BottomMenu.TipText.visible = true;
					FuiDFDCMain.Slots_BottomMenu.WinText.visible = false;
					FuiDFDCMain.Slots_BottomMenu.winTip.visible = false;
					FuiDFDCMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
					// The old token must be cancelled before isLoopIdelTip is set to true. Its
					// registered callback clears the flag, so reversing the order would stop the
					// new loop at once.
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
					FuiDFDCMain.Slots_BottomMenu.TipText.visible = true;
					FuiDFDCMain.Slots_BottomMenu.WinText.visible = false;
					FuiDFDCMain.Slots_BottomMenu.winTip.visible = false;
					FuiDFDCMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
					break;
				case E_Slots_TipState.Win:
					cancellationTokenSource_Tip?.Cancel();
					isLoopIdelTip = false;
					FuiDFDCMain.Slots_BottomMenu.TipText.visible = false;
					FuiDFDCMain.Slots_BottomMenu.WinText.visible = true;
					FuiDFDCMain.Slots_BottomMenu.winTip.visible = true;
					break;
			}
		}

		/// <summary>
		/// The delay is 0 unless the last result paid gold. It is then 500 ms divided by the time
		/// scale, with a floor of 250 ms: a scale of 1 gives 500 ms, and a scale of 3 gives 166.7,
		/// which is raised to 250.
		/// </summary>
		private async ETVoid DelaySetTip(CancellationToken cancellationToken)
		{
			long delayTimes = 0;
			if (SlotsInfo != null && SlotsInfo.Gold > 0)
			{
				float temp = 500f / Time.timeScale;
				delayTimes = temp > 250 ?(long)temp : 250;
			}

			await TimerComponent.Instance.WaitAsync(delayTimes, cancellationToken);
			FuiDFDCMain.Slots_BottomMenu.TipText.visible = true;
			FuiDFDCMain.Slots_BottomMenu.WinText.visible = false;
			FuiDFDCMain.Slots_BottomMenu.winTip.visible = false;
			FuiDFDCMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
		}

		/// <summary>
		/// Every 4000 ms the loop switches between IdelStateTips[1] and IdelStateTips[0], starting
		/// at [1] when index is 0. The flag is checked again after each wait because cancellation
		/// clears it while the wait is pending.
		/// </summary>
		public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
		{
			int beginIndex = index;
			cancellationToken.Register(() => { isLoopIdelTip = false; });
			while (isLoopIdelTip)
			{
				await TimerComponent.Instance.WaitAsync(4000, cancellationToken);
				if (!isLoopIdelTip)
				{
					break;
				}

				if (beginIndex == 0)
				{
					beginIndex = 1;
				}
				else
				{
					beginIndex = 0;
				}

				FuiDFDCMain.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
			}
		}

		/// <summary>
		/// For these states the controller page equals the enum's numeric value. QuickBegin reuses
		/// page 0, and Auto also redraws the auto counter.
		/// </summary>
		public void SetBeginControl(E_Slots_BeginState state)
		{
			switch (state)
			{
				case E_Slots_BeginState.Begin:
				case E_Slots_BeginState.FreeGame:
				case E_Slots_BeginState.Stop:
				case E_Slots_BeginState.StopNoClick:
					FuiDFDCMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					break;
				case E_Slots_BeginState.Auto:
					FuiDFDCMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					RefreshAutoGameInfo();
					break;
				case E_Slots_BeginState.QuickBegin:
					FuiDFDCMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
					break;
			}
		}

		/// <summary>
		/// The real balance. It changes at once on each bet or win, while SelfGold on screen
		/// follows after a short delay.
		/// </summary>
		public long totalGold;
		private Tweener ScoreTweener;

		/// <summary>
		/// Waits 200 ms, completes any running add-gold tween, then snaps the shown balance to the
		/// already-reduced total.
		/// </summary>
		private async ETVoid _YaFenCallBack()
		{
			await TimerComponent.Instance.WaitAsync(200);
			ScoreTweener?.Kill(true);
			SelfGold = totalGold;
		}

		public void YaFenCallBack()
		{
			long yafen = YaFen;
			totalGold -= yafen;
			_YaFenCallBack().Coroutine();
		}

		/// <summary>
		/// Tweens the shown balance from its current value up by gold over 0.5 s, then snaps it to
		/// totalGold. That way overlapping wins still end at the true balance. Example: shown 1000
		/// and AddGold(500) tweens 1000 to 1500.
		/// </summary>
		private async ETVoid _AddGold(long gold)
		{
			await TimerComponent.Instance.WaitAsync(100);
			ScoreTweener?.Kill(true);
			double score = SelfGold;
			double a = score + gold;
			ScoreTweener = DOTween.To(() => score, value => { SelfGold = (long)value; }, a, 0.5f).SetEase(Ease.Linear);
			ScoreTweener.onComplete = () => { SelfGold = totalGold; };
		}

		/// <summary>
		/// Outside Free rooms a win can make the balance cover YaFen again, so the bet state is
		/// checked again.
		/// </summary>
		public void AddGold(long gold)
		{
			totalGold += gold;
			_AddGold(gold).Coroutine();
			if (RoomHelper.CurrentRoomType != ERoom.Free)
			{
				SetBetState();
			}
		}

		/// <summary>
		/// Free rooms check the balance directly. Other rooms go by E_Bet_State as last computed by
		/// SetBetState. Only the Normal case or enough balance stores the choice and starts auto
		/// play.
		/// </summary>
		public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus)
		{
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				if (YaFen > totalGold)
				{
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
				}
				else
				{
					autoGame_Info.UnLimit = UnLimit;
					autoGame_Info.Times = times;
					autoGame_Info.UnitlBonus = unitlBonus;
					SetBeginControl(E_Slots_BeginState.Auto);
					FSMComponent.SetState(FSMComponent.AutoStart_State);
					RefreshAutoGameInfo();
				}
			}
			else
			{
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
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
						break;
					case E_Bet_State.LockWithVipAndBind:
						MusicSoundComponent.Instance.PlayButtonClickSound();
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
						Game.EventSystem.Run("ShowView_BindAward");
						break;
					case E_Bet_State.GoldNoEnough:
						MusicSoundComponent.Instance.PlayButtonClickSound();
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
						break;
				}
			}
		}

		public void BeginAutoGame()
		{
			FSMComponent.SetState(FSMComponent.AutoStart_State);
		}

		/// <summary>
		/// The remaining count goes down only in fixed-count mode; unlimited and until-bonus modes
		/// leave Times alone.
		/// </summary>
		public void AutoGameBeginCallBack()
		{
			if (!autoGame_Info.UnLimit&&!autoGame_Info.UnitlBonus)
			{
				autoGame_Info.Times--;
			}

			RefreshAutoGameInfo();
		}

		/// <summary>
		/// Until-bonus takes priority over unlimited. In count mode the number is shown, and
		/// AutoControl switches to page 1 once Times reaches 0.
		/// </summary>
		public void RefreshAutoGameInfo()
		{
			if (autoGame_Info.UnitlBonus)
			{
				FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
				FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
			}
			else if (autoGame_Info.UnLimit)
			{
				FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
				FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
			}
			else
			{
				FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
				FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.times.text = autoGame_Info.Times.ToString();
				if (autoGame_Info.Times > 0)
				{
					FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
				}
				else
				{
					FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 1;
				}
			}
		}

		/// <summary>
		/// Handles the locked-bet upgrade button by opening the gift bag. The bind-award view also
		/// opens when binding is part of the lock.
		/// </summary>
		private void OnClickUpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			switch (E_Bet_State)
			{
				case E_Bet_State.LockWithVip:
					MusicSoundComponent.Instance.PlayButtonClickSound();
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
					break;
				case E_Bet_State.LockWithVipAndBind:
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
					Game.EventSystem.Run("ShowView_BindAward");
					break;
			}
		}

		/// <summary>
		/// Cycles through the speed list and wraps to 0 after the last entry; with three speeds
		/// this goes 0, 1, 2, 0.
		/// </summary>
		private void OnClickFastButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			FastIndex = ++FastIndex == SlotsHelper.GetTimeScale().Count ? 0 : FastIndex;
			SetTimeScale();
		}

		private void OnClickFastLockButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.Slots_Experience_Speed);
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
			}
		}

		/// <summary>
		/// Changes Unity's global Time.timeScale, so every scaled timer and animation in the game
		/// speeds up, not only the reels.
		/// </summary>
		private void SetTimeScale()
		{
			SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[FastIndex];
			Time.timeScale = SlotsHelper.SlotsTimeScale;
			FuiDFDCMain.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
		}

		/// <summary>
		/// Stops the reels at once, then clears isCanStop so a second press does nothing until the
		/// next result allows stopping again.
		/// </summary>
		public void OnClickStopButton()
		{
			if (isCanStop)
			{
				SlotsScrollComponent.StopImmediately();
				isCanStop = false;
				OpenStop();
			}
		}

		/// <summary>
		/// The begin button and all three bet buttons share the "Slots_Spin" lock, and each refuses
		/// input while the state machine is running. In Free rooms the spin goes ahead only when
		/// NoviceOver() returns false and YaFen fits within totalGold.
		/// </summary>
		public void OnClickBeginButton(EventContext context)
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
			{
				return;
			}
			touchId = context.inputEvent.touchId;
			CloseAIView();
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);
				if (SlotsNoviceGuideHelper.NoviceOver())
				{
					return;
				}
				if (YaFen > totalGold)
				{
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
					return;
				}
				FSMComponent.SetState(FSMComponent.Start_state);
			}
			else
			{
				switch (E_Bet_State)
				{
					case E_Bet_State.Normal:
						FSMComponent.SetState(FSMComponent.Start_state);
						break;
					case E_Bet_State.LockWithVip:
						MusicSoundComponent.Instance.PlayButtonClickSound();
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
						break;
					case E_Bet_State.LockWithVipAndBind:
						MusicSoundComponent.Instance.PlayButtonClickSound();
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
						Game.EventSystem.Run("ShowView_BindAward");
						break;
					case E_Bet_State.GoldNoEnough:
						MusicSoundComponent.Instance.PlayButtonClickSound();
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
						break;
				}
			}
		}

		/// <summary>
		/// Replacing autoGame_Info with a new instance clears the mode and remaining count.
		/// </summary>
		public void OnAutoClickStopButton()
		{
			autoGame_Info = new Slots_AutoGame();
			isAutoStart = false;
			Ai_Component.StopAi();
			SetBeginControl(E_Slots_BeginState.StopNoClick);
		}

		/// <summary>
		/// Only the bet buttons are toggled; begin and stop are driven by SetBeginControl.
		/// </summary>
		public void DisableAllButton()
		{
			FuiDFDCMain.Slots_BottomMenu.Btn_Add.enabled = false;
			FuiDFDCMain.Slots_BottomMenu.Btn_Reduce.enabled = false;
			FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
		}

		public void OpenAllButton()
		{
			FuiDFDCMain.Slots_BottomMenu.Btn_Add.enabled = true;
			FuiDFDCMain.Slots_BottomMenu.Btn_Reduce.enabled = true;
			FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
		}

		/// <summary>
		/// In Free rooms the index wraps from the level cap back to 0, and the rate is applied at
		/// once. Elsewhere it wraps from the last config to 0 and may land on a locked rate, which
		/// SetBetState then marks as locked.
		/// </summary>
		private void OnClickAddYaFenButton()
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
			{
				return;
			}

			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == ERoom.Free)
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
					SetMaxTip();
				}
				else
				{
					SetMaxYaFenTip(false);
				}

				CurrentGoldRate = RateConfigs[RateIndex].rate;
				YaFen = CurrentGoldRate * BaseScore;
				SlotsDFDC_2Helper.SwitchBet(CurrentGoldRate).Coroutine();
			}
			else
			{
				if (RateIndex < RateConfigs.Count - 1)
				{
					RateIndex++;
				}
				else
				{
					RateIndex = 0;
				}

				SetBetState(true);
			}
		}

		/// <summary>
		/// The reverse of the add button: from index 0 it wraps to the level cap in Free rooms, or
		/// to the last config elsewhere.
		/// </summary>
		private void OnClickReduceYaFenButton()
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
			{
				return;
			}

			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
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
				SlotsDFDC_2Helper.SwitchBet(CurrentGoldRate).Coroutine();
			}
			else
			{
				if (RateIndex == 0)
				{
					RateIndex = RateConfigs.Count - 1;
				}
				else
				{
					RateIndex--;
				}

				SetBetState(true);
			}
		}

		/// <summary>
		/// Does nothing if the bet is already at the highest unlocked index.
		/// </summary>
		private void OnClickMaxYaFenButton()
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
			{
				return;
			}

			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				if (RateIndex != GetMaxUnLockIndex_NewPlayer())
				{
					RateIndex = GetMaxUnLockIndex_NewPlayer();
					CurrentGoldRate = RateConfigs[RateIndex].rate;
					YaFen = CurrentGoldRate * BaseScore;
					SetMaxYaFenTip(true);
					SlotsDFDC_2Helper.SwitchBet(CurrentGoldRate).Coroutine();
				}
			}
			else
			{
				if (RateIndex != GetMaxUnLockIndex())
				{
					RateIndex = GetMaxUnLockIndex();
					SetBetState(true);
				}
			}
		}

		/// <summary>
		/// Scans down from the last config and stops at the first one whose UnLockLv is at most the
		/// player level. Index 0 is returned even when it is locked. Example: UnLockLv values {0,
		/// 5, 10, 20} at level 7 give index 1.
		/// </summary>
		private int GetMaxUnLockIndex_NewPlayer()
		{
			int rateIndex = RateConfigs.Count - 1;
			for (int i = rateIndex; i > 0; i--)
			{
				if (RateConfigs[i].UnLockLv <= LvUpHelper.GetPlayerLv())
				{
					break;
				}

				rateIndex--;
			}

			return rateIndex;
		}

		/// <summary>
		/// At VIP 0 a config counts only if it needs no VIP and its BindLimit is at most the
		/// player's BindState. At any higher VIP level only UnlockVipLv is checked. As above, index
		/// 0 is the fallback.
		/// </summary>
		private int GetMaxUnLockIndex()
		{
			int rateIndex = RateConfigs.Count - 1;
			if (VIPHelper.GetVipLv() == 0)
			{
				for (int i = rateIndex; i > 0; i--)
				{
					if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
					{
						rateIndex--;
					}
					else if (RateConfigs[i].BindLimit <= UserInfoComponent.Instance.BindState)
					{
						break;
					}
					else
					{
						rateIndex--;
					}
				}
			}
			else
			{
				for (int i = rateIndex; i > 0; i--)
				{
					if (RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
					{
						break;
					}

					rateIndex--;
				}
			}

			return rateIndex;
		}

		/// <summary>
		/// At the cap, the level-lock tip for the next level is shown unless the cap is already the
		/// last config.
		/// </summary>
		private void SetMaxTip()
		{
			SetMaxYaFenTip(true);
			if (RateIndex != RateConfigs.Count - 1)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.SlotsLvLockTip(LvUpHelper.GetPlayerLv() + 1));
			}
		}

		private void SetMaxYaFenTip(bool isMax)
		{
			FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
		}

		private void OnClickShopButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.EventSystem.Run("ShowView_Shop");
		}

		private void OnClickHelpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIDFDC_2HelpComponent>().Show();
		}

		/// <summary>
		/// Timing: the icon waits 500 ms, then flies for 1.5 s. The cornucopia plays its gain
		/// effect 850 ms into the flight, and the icon is disposed at 1500 ms, when the flight
		/// ends. A final 500 ms wait follows.
		/// </summary>
		public async ETVoid CreatFuFly(Vector2 vector)
		{
			FUIDFDC_2_FlyFu fu = FUIDFDC_2_FlyFu.CreateInstance();
			FuiDFDCMain.self.AddChild(fu.self);
			fu.t0.ignoreEngineTimeScale = false;
			fu.self.xy = vector;
			fu.self.SetPivot(0, 0);
			await SlotsHelper.Wait(500);
			CreateBezierCurveTween(fu.self, vector);
			await SlotsHelper.Wait(850);
			FuiDFDCMain.juBaoPen?.getGlod.Play();
			await SlotsHelper.Wait(650);
			fu.Dispose();
			await SlotsHelper.Wait(500);
		}

		public async ETVoid SetJpGrand(long grand)
		{
			await SlotsHelper.Wait(1500);
			SetGrandJackPort(grand);
		}

		public void OpenJp()
		{
			FuiDFDCMain.PlayJp.Play();
		}

		/// <summary>
		/// Builds a cubic Bezier from the start point to the cornucopia, with (70, -169) and the
		/// cornucopia position as control points, and moves the component along it over 1.5 s.
		/// </summary>
		public void CreateBezierCurveTween(GComponent componment, Vector2 vector)
		{
			GPath path = new GPath();
			List<GPathPoint> gPathPoints = new List<GPathPoint>();
			gPathPoints.Add(new GPathPoint(vector, new Vector2(70, -169),FuiDFDCMain.Cornucopia.xy));
			gPathPoints.Add(new GPathPoint(FuiDFDCMain.Cornucopia.xy));
			path.Create(gPathPoints);
			
			GTween.To(vector, FuiDFDCMain.Cornucopia.xy, 1.5f).SetTarget(componment, TweenPropType.XY).SetPath(path).SetEase(EaseType.Linear);
		}

		private void RemoveView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiComponent.Remove("DFDC_2Main");
		}

		public void SwitchBetChangeJp(long grandJp)
		{
			SetJP(grandJp);
		}

		/// <summary>
		/// The three smaller jackpots are fixed multiples of the bet, 10, 25 and 50 times. YaFen
		/// 8800, for example, shows 88,000, 220,000 and 440,000. Only Grand comes from the server.
		/// </summary>
		public void SetJP(long grandJp)
		{
			FuiDFDCMain.MiniText.text = GoldHelper.ToCommasNumber(YaFen * 10);
			FuiDFDCMain.MinorText.text = GoldHelper.ToCommasNumber(YaFen * 25);
			FuiDFDCMain.MajorText.text = GoldHelper.ToCommasNumber(YaFen * 50);
			Grand = grandJp;
		}

		/// <summary>
		/// Cancelling the previous token kills the earlier tween without completing it, so Grand
		/// stays where that tween left off and the new 2 s tween starts from there. The closure
		/// reads tweener when cancellation fires, which is after the assignment below.
		/// </summary>
		public void SetGrandJackPort(long GrandJp)
		{
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = new CancellationTokenSource();
			
			Tweener tweener = null;
			cancellationTokenSource.Token.Register(() =>
			{
				if (tweener != null)
				{
					tweener.Kill(false);
				}
			});
			
			double InitValue = Grand;
			tweener  = DOTween.To(() => InitValue, value => { Grand = (long)value; }, GrandJp, 2).SetEase(Ease.Linear);
		}

		private void SetFreeGameTimes(int times)
		{
			FuiDFDCMain.DFDCFreeGame.times.text = times.ToString();
		}

		/// <summary>
		/// Counts the free-game win up from 0 to scoreWin over 6 s, then plays the gold scale
		/// effect on the text.
		/// </summary>
		public void SetFreeGameWinGold()
		{
			FuiDFDCMain.DFDCFreeGameWin.freeWinText.text = "";
			double baseScore = 0;
			DOTween.To(() => baseScore, value => { FuiDFDCMain.DFDCFreeGameWin.freeWinText.text = GoldHelper.ToCommasNumber(value); }, scoreWin, 6).SetEase(Ease.Linear).onComplete=() =>
			{
				SlotsHelper.PlayGoldScale(FuiDFDCMain.DFDCFreeGameWin.freeWinText).Coroutine();
			};
		}

		public void NoviceGuideLvUp()
		{
			FuiDFDCMain.Slots_BottomMenu.spine_anim.spineAnimation.Initialize(false);
			FuiDFDCMain.Slots_BottomMenu.spine_anim.visible = true;
			FuiDFDCMain.Slots_BottomMenu.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation", false);
			DelayHideSpinAnim().Coroutine();
			SetNoviceMaxYaFen();
		}

		/// <summary>
		/// Only in Free rooms, and only once per pending level-up: the flag is cleared only after a
		/// higher bet has actually been unlocked.
		/// </summary>
		public void ChangeYaFen()
		{
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				if (SlotsNoviceGuideHelper.IsLvUp)
				{
					if (IsHaveChange())
					{
						NoviceGuideLvUp();
						SlotsNoviceGuideHelper.IsLvUp = false;
					}
				}
			}
		}

		/// <summary>
		/// Scans upward and stops at the first config whose UnLockLv is above the player level. It
		/// reports true when the last config before that one is above the current RateIndex.
		/// </summary>
		public bool IsHaveChange()
		{
			int newMaxIndex = 0;
			for (int i = 0; i < RateConfigs.Count; i++)
			{
				if (RateConfigs[i].UnLockLv > LvUpHelper.GetPlayerLv())
				{
					break;
				}
				else
				{
					newMaxIndex = i;
				}
			}

			if (newMaxIndex > RateIndex)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Uses the same scan as IsHaveChange, but only ever raises the bet and never lowers it.
		/// </summary>
		private void SetNoviceMaxYaFen()
		{
			int newMaxIndex = 0;
			for (int i = 0; i < RateConfigs.Count; i++)
			{
				if (RateConfigs[i].UnLockLv > LvUpHelper.GetPlayerLv())
				{
					break;
				}
				else
				{
					newMaxIndex = i;
				}
			}

			if (newMaxIndex > RateIndex)
			{
				RateIndex = newMaxIndex;
				CurrentGoldRate = RateConfigs[RateIndex].rate;
				YaFen = CurrentGoldRate * BaseScore;
				SlotsDFDC_2Helper.SwitchBet(CurrentGoldRate).Coroutine();
			}
		}

		/// <summary>
		/// Does the same reset as the auto-stop button, but only while auto play is on.
		/// </summary>
		public void StopAuto()
		{
			if (isAutoStart)
			{
				autoGame_Info = new Slots_AutoGame();
				isAutoStart = false;
				Ai_Component.StopAi();
				SetBeginControl(E_Slots_BeginState.StopNoClick);
			}
		}

		public async ETVoid DelayHideSpinAnim()
		{
			await SlotsHelper.Wait(1000);
			FuiDFDCMain.Slots_BottomMenu.spine_anim.visible = false;
		}

		public void NoviceGuideSpin(bool isShow)
		{
			FuiDFDCMain.Slots_BottomMenu.Novice_Spine.visible = isShow;
		}

		/// <summary>
		/// Free rooms unlock speed by the novice level limit alone. Other rooms unlock it by any
		/// VIP level or by the normal level limit.
		/// </summary>
		public void RefreshFastState()
		{
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
				FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = LvUpHelper.GetPlayerLv() < LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
				FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.enabled = LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
			}
			else
			{
				if (VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
				{
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = true;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
				}
				else
				{
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = false;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = true;
				}
			}
		}

		public void Vip_Up()
		{
			if (RoomHelper.CurrentRoomType != ERoom.Free)
			{
				if (VIPHelper.GetVipLv() > 0)
				{
					FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = true;
				}

				SetBetState();
			}
		}

		/// <summary>
		/// Reaching exactly the novice speed level sets the fastest speed (the last index) at once;
		/// higher levels only show the button.
		/// </summary>
		public void Lv_Up()
		{
			if (RoomHelper.CurrentRoomType == ERoom.Free)
			{
				if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
				{
					FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = true;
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
					FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
					FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = true;
				}
			}
		}

		public void BindSuccess()
		{
			if (RoomHelper.CurrentRoomType != ERoom.Free)
			{
				SetBetState();
			}
		}

		/// <summary>
		/// Sets the rate and YaFen from RateIndex, then computes the lock state. Within the unlock
		/// cap the state depends on whether totalGold covers YaFen. Above it, the lock reason
		/// depends on whether the config needs binding. The lock controller page equals the enum's
		/// numeric value, and the bet is sent only when isSwitch is true and the rate is unlocked.
		/// </summary>
		private void SetBetState(bool isSwitch = false)
		{
			CurrentGoldRate = RateConfigs[RateIndex].rate;
			YaFen = CurrentGoldRate * BaseScore;
			if (RateIndex <= GetMaxUnLockIndex())
			{
				SetMaxYaFenTip(RateIndex == GetMaxUnLockIndex());
				if (totalGold >= YaFen)
				{
					E_Bet_State = E_Bet_State.Normal;
				}
				else
				{
					E_Bet_State = E_Bet_State.GoldNoEnough;
				}

				if (isSwitch)
				{
					SlotsDFDC_2Helper.SwitchBet(CurrentGoldRate).Coroutine();
				}
			}
			else
			{
				SetMaxYaFenTip(false);
				if (RateConfigs[RateIndex].BindLimit > 0)
				{
					E_Bet_State = E_Bet_State.LockWithVipAndBind;
					FuiDFDCMain.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_BindAndVIP1;
				}
				else
				{
					E_Bet_State = E_Bet_State.LockWithVip;
					FuiDFDCMain.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_UpVIP(RateConfigs[RateIndex].UnlockVipLv);
				}
			}

			FuiDFDCMain.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
		}

		/// <summary>
		/// Every tip and jackpot token is cancelled first, so pending coroutines cannot touch the
		/// view after RemoveView. The state machine's own token is cancelled before the state
		/// machine is disposed.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;
			cancellationTokenSource_1?.Cancel();
			cancellationTokenSource_1 = null;
			cancellationTokenSource_Tip?.Cancel();
			cancellationTokenSource_Tip = null;
			cancellationTokenSource_Novice?.Cancel();
			cancellationTokenSource_Novice = null;
			base.Dispose();
			RemoveView();
			SlotsScrollComponent?.Dispose();
			SlotsInfo = null;
			FSMComponent.cancellationTokenSource?.Cancel();
			FSMComponent.cancellationTokenSource = null;
			FSMComponent.Dispose();
			Ai_Component.Dispose();
			Ai_Component = null;
			FSMComponent = null;
		}
	}
}
