/*
 * Runs the main screen of a slots game. Awake builds the FairyGUI view, creates the reel scroll,
 * state machine, jackpot, AI and tool components, and hooks the bottom-menu buttons to handlers. A
 * spin begins at the begin button and moves into the state machine. When the server result
 * arrives, SetResult computes the win data and passes the symbols to the scroll, whose per-reel
 * ScrollFinish callback plays red-packet and coin effects and advances the state machine after
 * reel 4. Gold, bet and win live in fields whose setters also refresh their on-screen text. Awake
 * must run first, since nearly every member reads FuiWLMain or a component it creates.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using ETModel;
using System.Threading;

namespace ETHotfix
{
	public class FUIWL_2MainComponent: Component
	{
		public FUIInGameToolComponent InGameToolComponent;

		public FUIWL_2Main FuiWLMain { get; set; }

		public FUIWL_2SlotsScrollComponent SlotsScrollComponent { get; set; }

		public SlotsWL_2MianFSMComponent FSMComponent { get; set; }

		public M_Slots_WL2_Info SlotsInfo { get; set; }

		public WL_2JpMainComponent WL_2JpMain { get; set; }

		public long AwardNoticId { get; set; }

		/// <summary>
		/// Backing value for ScoreWin; write through the property so the win text follows.
		/// </summary>
		private long scoreWin = 0;

		public AiComponent Ai_Component { get; set; }

		public long ScoreWin
		{
			get
			{
				return this.scoreWin;
			}
			set
			{
				// Positive wins are formatted by GoldHelper; zero or negative clears the text
				// instead of showing 0.
				this.SetWinGold(value);
				this.scoreWin = value;
			}
		}

		private long yafen = 0;

		public long YaFen
		{
			get
			{
				return this.yafen;
			}
			set
			{
				this.yafen = value;
				// Every bet change immediately rewrites the bet label; SetJp must be called
				// separately to refresh the jackpot figures.
				GoldHelper.SetGold(this.FuiWLMain.Slots_BottomMenu.YaFenText, value);
			}
		}

		private long selfGlod = 0;

		public long SelfGold
		{
			get
			{
				return this.selfGlod;
			}
			set
			{
				this.selfGlod = value;
				GoldHelper.SetGold(this.FuiWLMain.GoldAndShop.goldNumText, value);
			}
		}

		/// <summary>
		/// Index into WL_2EnumDefine.GetRates(); the bet buttons keep it between 0 and
		/// GetMaxUnLockIndex().
		/// </summary>
		public int RateIndex = 0;

		public Slots_AutoGame autoGame_Info;

		/// <summary>
		/// Index into SlotsHelper.GetTimeScale(); 0 and 1 count as normal speed, 2 and up as quick.
		/// </summary>
		public int FastIndex = 0;

		FairyGUI.LongPressGesture begin_LongPress;

		private int touchId;

		public bool isAutoStart { get; set; } = false;

		/// <summary>
		/// Set true by SetCanStop(true) once a result is in; OnClickStopButton consumes it so a
		/// spin can be stopped only once.
		/// </summary>
		private bool isCanStop = false;

		public bool IsQuickGame
		{
			get
			{
				// Example: FastIndex 1 returns false, FastIndex 2 returns true.
				if (this.FastIndex <= 1)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Write-only jackpot labels; SetJp fills all four from the current bet.
		/// </summary>
		public long Grand
		{
			set
			{
				GoldHelper.SetGold(this.FuiWLMain.GrandText, value);
			}
		}

		public long Major
		{
			set
			{
				GoldHelper.SetGold(this.FuiWLMain.MajorText, value);
			}
		}

		public long Minor
		{
			set
			{
				GoldHelper.SetGold(this.FuiWLMain.MinorText, value);
			}
		}

		public long Mini
		{
			set
			{
				GoldHelper.SetGold(this.FuiWLMain.MiniText, value);
			}
		}

		public E_WL_2LongType LongType { get; set; }

		/// <summary>
		/// Filled in Awake with four loaders; PlayJpBoom reads them by position.
		/// </summary>
		public List<GLoader3D> JpBoomList;

		/// <summary>
		/// Set only by ReloadInit in this class, marking a free game restored after reconnect.
		/// </summary>
		public bool IsReconnectFreeGame = false;

		public void Awake()
		{
			// CreateView must come first because every later step reads FuiWLMain.
			this.CreateView();
			this.autoGame_Info = new Slots_AutoGame();
			this.JpBoomList = new List<GLoader3D>();
			this.SlotsScrollComponent = ComponentFactory.Create<FUIWL_2SlotsScrollComponent, FUIWL_2SlotsScroll>(this.FuiWLMain.MainScroll);
			this.FSMComponent = ComponentFactory.Create<SlotsWL_2MianFSMComponent, FUIWL_2MainComponent>(this);
			this.Ai_Component = this.FuiWLMain.AddComponent<AiComponent>();
			this.FuiWLMain.AddComponent<WL_2AutoGameComponent>();
			this.InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(this.FuiWLMain.Menu);
			Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(this.FuiWLMain.DropGoods);
			this.WL_2JpMain = ComponentFactory.Create<WL_2JpMainComponent, FUIWL_2MainComponent, FUIWL_2JpMain>(this, this.FuiWLMain.JpMain);

			this.FuiWLMain.Slots_BottomMenu.Btn_Stop.onClick.Add(this.OnClickStopButton);
			this.FuiWLMain.Slots_BottomMenu.begin.onClick.Add(this.OnClickBeginButton);
			this.FuiWLMain.Slots_BottomMenu.Btn_Add.onClick.Add(this.OnClickAddYaFenButton);
			this.FuiWLMain.Slots_BottomMenu.Btn_Reduce.onClick.Add(this.OnClickReduceYaFenButton);
			this.FuiWLMain.Slots_BottomMenu.Btn_Help.onClick.Add(this.OnClickHelpButton);
			this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(this.OnAutoClickStopButton);
			this.FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(this.OnClickMaxYaFenButton);
			this.FuiWLMain.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);
			this.FuiWLMain.Slots_BottomMenu.Btn_fast.self.onClick.Add(this.OnClickFastButton);
			this.FuiWLMain.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(this.OnClickFastLockButton);

			// Holding begin for 0.5 s opens the auto-game selector; once = true fires it a single
			// time per press.
			this.begin_LongPress = new FairyGUI.LongPressGesture(FuiWLMain.Slots_BottomMenu.begin);
			this.begin_LongPress.trigger = 0.5f;
			this.begin_LongPress.once = true;
			this.begin_LongPress.onAction.Add(this.OnShowAutoGameSelectView);

			this.JpBoomList.Add(FuiWLMain.JPBoom1);
			this.JpBoomList.Add(FuiWLMain.JPBoom2);
			this.JpBoomList.Add(FuiWLMain.JPBoom3);
			this.JpBoomList.Add(FuiWLMain.JPBoom4);

			// Speed starts at the first time-scale entry, and the cache matches so ExitFreeGame
			// restores the same speed.
			FastIndex = 0;
			this.CachFastIndex = 0;
			SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[FastIndex];
			SetTimeScale();
			SetTransitionScale();
			Init();

			// Called with a reel index 0 to 4; each reel covers result cells index*3 to index*3+2.
			this.SlotsScrollComponent.ScrollFinish = (index) =>
			{
				PlayHongBao(index);
				this.PlayTongQian(index);
				this.SlotsScrollComponent.StopAllGuang();
				// When the result has highlight reels, the next reel's glow and sound start as
				// this reel stops; the last reel stops the sound.
				if (this.FSMComponent.SlotsWLResult.PlayGuangList.Count > 0)
				{
					if (index == 4)
					{
						MusicSoundComponent.Instance.StopSound();
					}
					if (this.FSMComponent.SlotsWLResult.PlayGuangList.Contains(index + 1))
					{
						MusicSoundComponent.Instance.PlaySound("sound_wl2_men_1");
						this.SlotsScrollComponent.PlayGuang(index + 1);
					}
				}

				// Reel 4 is the last to stop, so only then does the state machine leave the
				// scrolling phase.
				if (index == 4)
				{
					this.FSMComponent.SetState(FSMComponent.ScrollFinish_State);
				}
			};
		}

		public void ChangeTableRefreshInfo()
		{
			SetGameInfo();
			SetTipText(E_Slots_TipState.Begin);
			// Any running win presentation is cancelled before the reels are reset for the new
			// table.
			this.FSMComponent.cancellationTokenSource_win?.Cancel();
			this.SlotsScrollComponent.StopAllMovie();
			this.SlotsScrollComponent.Init();
		}

		void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			this.FuiWLMain = FUIWL_2Main.CreateInstance();
			this.FuiWLMain.Name = "WL_2Main";
			this.FuiWLMain.MakeFullScreenAndCenter();
			fuiComponent.Add(this.FuiWLMain, true);
		}

		void PlayTongQian(int index)
		{
			// Example: reel 2 checks cells 6, 7 and 8 against the coin list.
			for (int i = index * 3; i < index * 3 + 3; i++)
			{
				if (this.FSMComponent.SlotsWLResult.PlayTongQian.Contains(i))
				{
					this.SlotsScrollComponent.PlayTongQianZhuan(i);
				}
			}
		}

		void PlayHongBao(int index)
		{
			for (int i = index * 3; i < index * 3 + 3; i++)
			{
				if (this.FSMComponent.SlotsWLResult.HongBao.Contains(i))
				{
					WL_2JpMain.PlayShow(i);
					this.SlotsScrollComponent.SetHongBaoHideByIndex(i);
				}
			}
		}
		/// <summary>
		/// Restores the screen after a reconnect: win, bet and free-game counters, the last reel
		/// symbols if any, and the free-game look when a type was already chosen.
		/// </summary>
		public void ReloadInit(SlotsReconnectInfo info)
		{
			this.ScoreWin = info.Gold;
			this.YaFen = info.Bet;
			this.IsReconnectFreeGame = true;

			this.FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
			this.FSMComponent.FreeGameUseNum = info.UsedCount;

			if (info.Result.Count > 0)
			{
				this.SlotsScrollComponent.Reload(new List<int>(info.Result));
			}

			DisableAllButton();
			if (info.IsHaveSelectTimes)
			{
				// The server symbol maps in reverse to the type; example: Symbol 15 gives type 3
				// and icon ball_Long_3.
				LongType = (E_WL_2LongType)(18 - info.Symbol);
				this.FuiWLMain.LongIcon.icon = "ui://Slots_WL_2@WL_2Game/ball_Long_" + ((int)LongType).ToString();
				SetBeginControl(E_Slots_BeginState.FreeGame);
				FuiWLMain.Bg.selectedIndex = 1;
				FuiWLMain.Slots_BottomMenu.FreeGame.add.Play();
				// Shows remaining over total; example: total 10, used 3 gives "7/10".
				this.FuiWLMain.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", this.FSMComponent.TotalFreeGameCount - this.FSMComponent.FreeGameUseNum, this.FSMComponent.TotalFreeGameCount);
			}

			SetTipText(E_Slots_TipState.Win);
		}

		/// <summary>
		/// With a type already chosen the free game resumes; otherwise the player is sent to choose
		/// one.
		/// </summary>
		public void Reload(SlotsReconnectInfo info)
		{
			if (info.IsHaveSelectTimes)
			{
				this.FSMComponent.SetState(this.FSMComponent.FreeGame_State);
				return;
			}
			this.FSMComponent.SetState(this.FSMComponent.FreeGameTimesSelect_State);
		}

		public void ResetYaFen()
		{
			// Reapplies the bet for the current RateIndex, then refreshes jackpots and the max-bet
			// marker.
			this.YaFen = ((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[RateIndex]).rate;

			SetJp();
			if (this.RateIndex == this.GetMaxUnLockIndex())
			{
				SetMaxYaFenTip(true);
				return;
			}
			SetMaxYaFenTip(false);
		}

		void SetWinGold(long value)
		{
			if (value > 0)
			{
				GoldHelper.SetGold(this.FuiWLMain.Slots_BottomMenu.WinText, value);
			}
			else
			{
				this.FuiWLMain.Slots_BottomMenu.WinText.text = "";
			}
		}

		/// <summary>
		/// Plays count - 1 animations; count 1 plays none, count 5 plays all four loaders.
		/// </summary>
		public void PlayJpBoom(int count)
		{
			for (int i = 0; i < count - 1; i++)
			{
				this.JpBoomList[i].spineAnimation.AnimationState.SetAnimation(0, "animation", false);
			}
		}
		void SetTransitionScale()
		{
			this.FuiWLMain.FreeGameAdd.timeScale = SlotsHelper.SlotsTimeScale;
			this.FuiWLMain.Flower.t0.timeScale = SlotsHelper.SlotsTimeScale;
			this.FuiWLMain.Slots_BottomMenu.FreeGame.add.timeScale = SlotsHelper.SlotsTimeScale;
		}

		public void Init()
		{
			SetGameInfo();
			this.ScoreWin = 0;

			ReadyBegin();
			RefreshFastState();
		}

		public void RefreshFastState()
		{
			// Speed-up unlocks with any VIP level or the required player level; the button is
			// re-enabled here because EnterFreeGame disables it.
			if (VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
			{
				this.FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = true;
				this.FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
				this.FuiWLMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
			}
			else
			{
				this.FuiWLMain.Slots_BottomMenu.Btn_fast.Visible = false;
				this.FuiWLMain.Slots_BottomMenu.Btn_fast_lock.Visible = true;
			}
		}

		public void ReadyBegin()
		{
			this.SetBeginControl(E_Slots_BeginState.Begin);
			// A nonzero win keeps the win text instead of the idle tip.
			if (this.ScoreWin == 0)
			{
				this.SetTipText(E_Slots_TipState.Begin);
			}
			this.OpenAllButton();
		}

		public void YaFenCallBack()
		{
			// Deducts the bet from the shown gold locally when a spin is paid.
			this.SelfGold -= this.YaFen;
		}

		public void AddGold(long gold)
		{
			this.SelfGold += gold;
		}

		public void CloseAIView()
		{
			// Auto page 1 is the auto-game selector opened by the long press.
			if (this.FuiWLMain.Slots_BottomMenu.Auto.selectedIndex == 1)
			{
				this.FuiWLMain.Slots_BottomMenu.Auto.selectedIndex = 0;
			}
		}

		private void SetGameInfo()
		{
			this.FuiWLMain.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
		}

		public void SetJpAndGold(long gold, int index)
		{
			this.SelfGold = gold;
			this.RateIndex = index;
			this.YaFen = ((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[RateIndex]).rate;

			SetJp();
			if (this.RateIndex == this.GetMaxUnLockIndex())
			{
				SetMaxYaFenTip(true);
				return;
			}
			SetMaxYaFenTip(false);
		}

		public void SetJp()
		{
			// Jackpots are fixed bet multiples; example: bet 100 gives Mini 800, Minor 2000, Major
			// 4000, Grand 80000.
			this.Mini = YaFen * 8;
			this.Minor = YaFen * 20;
			this.Major = YaFen * 40;
			this.Grand = YaFen * 800;
		}

		public void SetLongType(int type)
		{
			this.LongType = (E_WL_2LongType)type;
			// Free spins grow by the table entry for the chosen type; the request is started
			// without awaiting it.
			this.FSMComponent.TotalFreeGameCount += SlotsWL_2Helper.GetFreeGameTimes()[(int)this.LongType];

			SlotsWL_2Helper.RequestSelectLongType(this.LongType).Coroutine();
		}


		public void SetNormalSymbol()
		{
			this.SlotsScrollComponent.SetNormalSymbol();
		}

		public void SetFreeGameSymbol()
		{
			this.SlotsScrollComponent.SetFreeGameSymbol(this.LongType);
		}

		/// <summary>
		/// State 0 means success; any other state shows a network dialog whose confirm leaves the
		/// game. Free-game spins skip enabling the stop button.
		/// </summary>
		public void SetResult(int state, M_Slots_WL2_Info slotsInfo, long awardNoticeId,bool isFreeGame = false)
		{
			if (state == 0)
			{
				if (!isFreeGame)
				{
					this.SetCanStop(true);
				}
				this.AwardNoticId = awardNoticeId;
				this.SetResult(slotsInfo);
			}
			else
			{
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong, () => { InGameToolHelper.LeaveGame(true); });
			}
		}

		bool isDelayOver = false;

		/// <summary>
		/// Marks the stop delay as done but shows the non-clickable stop page, ending the chance to
		/// stop this spin.
		/// </summary>
		public void OpenStop()
		{
			isDelayOver = true;
			SetBeginControl(E_Slots_BeginState.StopNoClick);
		}

		/// <summary>
		/// After the wait, the stop button becomes clickable only if a result has already allowed
		/// stopping; otherwise SetCanStop(true) does it later.
		/// </summary>
		public async ETVoid DelayOpenStop(long times)
		{
			await SlotsHelper.Wait(times);

			isDelayOver = true;
			if (isCanStop)
			{
				if (this.isAutoStart)
				{
					this.SetBeginControl(E_Slots_BeginState.Auto);
				}
				else
				{
					this.SetBeginControl(E_Slots_BeginState.Stop);
				}
			}
		}

		/// <summary>
		/// isCanStop and isDelayOver must both be true before the stop or auto page shows;
		/// whichever arrives second switches the page.
		/// </summary>
		public void SetCanStop(bool iscanStop)
		{
			isCanStop = iscanStop;

			if (!isCanStop)
			{
				isDelayOver = false;
				SetBeginControl(E_Slots_BeginState.StopNoClick);

				// Not awaited, so the caller continues while the delay runs.
				DelayOpenStop(50).Coroutine();

				return;
			}

			if (isDelayOver)
			{
				if (this.isAutoStart)
				{
					this.SetBeginControl(E_Slots_BeginState.Auto);
				}
				else
				{
					this.SetBeginControl(E_Slots_BeginState.Stop);
				}
			}

		}

		public void SetResult(M_Slots_WL2_Info slotsInfo)
		{
			this.SlotsInfo = slotsInfo;
			// The win data must be stored before the scroll starts, because ScrollFinish reads it
			// per reel.
			this.FSMComponent.SlotsWLResult = SlotsWL_2Helper.Calculate(this.SlotsInfo.Result);

			// Highlight reels get extra delay before the symbols are handed over.
			this.SlotsScrollComponent.AddDelayTime(this.FSMComponent.SlotsWLResult.PlayGuangList);

			this.SlotsScrollComponent.SetResult(this.SlotsInfo.Result);
		}

		public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus = false)
		{
			this.autoGame_Info.UnLimit = UnLimit;
			this.autoGame_Info.Times = times;
			this.autoGame_Info.UnitlBonus = unitlBonus;
			this.SetBeginControl(E_Slots_BeginState.Auto);
			this.FSMComponent.SetState(this.FSMComponent.AutoStart_State);
			this.RfreshAutoGameInfo();
		}

		public void AutoGameBeginCallBack()
		{
			// Only counted auto mode spends a spin; unlimited and until-bonus modes keep Times
			// unchanged.
			if (!this.autoGame_Info.UnLimit && !this.autoGame_Info.UnitlBonus)
			{
				--this.autoGame_Info.Times;
			}
			this.RfreshAutoGameInfo();
		}

		void OnClickShopButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.EventSystem.Run("ShowView_Shop");
		}


		public void OnClickBeginButton(EventContext context)
		{
			var lockComponent = Game.Scene.GetComponent<MutexLockComponent>();
			// The same "Slots_Spin" lock guards spin and bet buttons; when Enter returns false the
			// click is ignored.
			if (lockComponent.Enter("Slots_Spin", 100) == false)
			{
				return;
			}
			// Saved so the long-press handler can cancel this touch's click.
			this.touchId = context.inputEvent.touchId;
			this.CloseAIView();
			// If the bet exceeds gold: below the smallest rate opens the broke gift bag with no
			// spin; otherwise the bet drops to an affordable rate and the spin goes ahead.
			if (this.YaFen > this.SelfGold)
			{
				if (this.SelfGold < ((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[0]).rate)
				{
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
					return;
				}
				this.FindTargetIndex();
				FSMComponent.SetState(FSMComponent.Start_state);
				return;
			}
			FSMComponent.SetState(FSMComponent.Start_state);
		}

		public void OnClickStopButton()
		{
			if (isCanStop)
			{
				// The flag is cleared first so a second click does nothing until the next result.
				SlotsScrollComponent.StopImmediately();
				isCanStop = false;
				OpenStop();
			}
		}

		void OnShowAutoGameSelectView()
		{
			// Cancels the pending click so releasing the long press does not also start a spin.
			Stage.inst.CancelClick(this.touchId);
			this.FuiWLMain.Slots_BottomMenu.Auto.selectedIndex = 1;
		}

		public void OnAutoClickStopButton()
		{
			// A fresh settings object clears the times and mode flags.
			this.autoGame_Info = new Slots_AutoGame();
			this.isAutoStart = false;
			this.Ai_Component.StopAi();
			this.SetBeginControl(E_Slots_BeginState.StopNoClick);
		}

		/// <summary>
		/// Owns the idle-tip loop started by SetTipText(Begin).
		/// </summary>
		CancellationTokenSource cancellationTokenSource_2 = null;

		public void SetTipText(E_Slots_TipState state)
		{
			switch (state)
			{
				case E_Slots_TipState.Begin:
					this.FuiWLMain.Slots_BottomMenu.TipText.visible = true;
					this.FuiWLMain.Slots_BottomMenu.WinText.visible = false;
					this.FuiWLMain.Slots_BottomMenu.winTip.visible = false;
					this.FuiWLMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
					// The previous loop is cancelled before a new one starts, so only one loop
					// changes the tip text.
					cancellationTokenSource_2?.Cancel();
					cancellationTokenSource_2 = new CancellationTokenSource();
					// Set before the loop starts, since its while condition reads this flag.
					isLoopIdelTip = true;
					this.BeginLoopIdelTip(0, cancellationTokenSource_2.Token).Coroutine();
					break;
				case E_Slots_TipState.Scroll:
				case E_Slots_TipState.AutoNoWin:
					cancellationTokenSource_2?.Cancel();
					this.isLoopIdelTip = false;
					this.FuiWLMain.Slots_BottomMenu.TipText.visible = true;
					this.FuiWLMain.Slots_BottomMenu.WinText.visible = false;
					this.FuiWLMain.Slots_BottomMenu.winTip.visible = false;
					this.FuiWLMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
					break;
				case E_Slots_TipState.Win:
					cancellationTokenSource_2?.Cancel();
					this.isLoopIdelTip = false;
					this.FuiWLMain.Slots_BottomMenu.TipText.visible = false;
					this.FuiWLMain.Slots_BottomMenu.WinText.visible = true;
					this.FuiWLMain.Slots_BottomMenu.winTip.visible = true;
					break;
				default:
					break;
			}
		}

		bool isLoopIdelTip = true;

		public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
		{
			int beginIndex = index;
			// Cancelling the token clears the flag, which ends the loop.
			cancellationToken.Register(() => { this.isLoopIdelTip = false; });

			while (isLoopIdelTip)
			{
				await TimerComponent.Instance.WaitAsync(4000, cancellationToken);
				if (isLoopIdelTip)
				{
					// Alternates IdelStateTips between entries 1 and 0 every 4000 ms, starting
					// with entry 1.
					if (beginIndex == 0)
					{
						beginIndex = 1;
					}
					else
					{
						beginIndex = 0;
					}
					this.FuiWLMain.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
				}
			}
		}

		public void SetBeginControl(E_Slots_BeginState state)
		{
			switch (state)
			{
				case E_Slots_BeginState.Begin:
				case E_Slots_BeginState.FreeGame:
				case E_Slots_BeginState.Stop:
				case E_Slots_BeginState.StopNoClick:
					// These states map straight to controller pages by enum value; QuickBegin
					// reuses page 0.
					this.FuiWLMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					break;
				case E_Slots_BeginState.Auto:
					this.FuiWLMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					// The auto page also refreshes the remaining-times label.
					this.RfreshAutoGameInfo();
					break;
				case E_Slots_BeginState.QuickBegin:
					this.FuiWLMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
					break;
				default:
					break;
			}
		}

		public void RfreshAutoGameInfo()
		{
			// Until-bonus wins over unlimited; counted mode shows Times and switches to page 1
			// when Times reaches 0.
			if (this.autoGame_Info.UnitlBonus)
			{
				this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
				this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
			}
			else if (this.autoGame_Info.UnLimit)
			{
				this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
				this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
			}
			else
			{
				this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
				this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.times.text = this.autoGame_Info.Times.ToString();
				this.FuiWLMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = this.autoGame_Info.Times > 0 ? 0 : 1;
			}
		}
		/// <summary>
		/// Only the bet buttons are toggled; begin, stop and auto are controlled through
		/// SetBeginControl.
		/// </summary>
		public void DisableAllButton()
		{

			this.FuiWLMain.Slots_BottomMenu.Btn_Add.enabled = false;
			this.FuiWLMain.Slots_BottomMenu.Btn_Reduce.enabled = false;
			this.FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
		}

		public void OpenAllButton()
		{
			this.FuiWLMain.Slots_BottomMenu.Btn_Add.enabled = true;
			this.FuiWLMain.Slots_BottomMenu.Btn_Reduce.enabled = true;
			this.FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
		}

		public void FindTargetIndex()
		{
			var rates = WL_2EnumDefine.GetRates();
			// RateIndex ends as Id - 1 of the last rate that fits the gold; example: rates 100,
			// 500, 1000 with Ids 1 to 3 and gold 700 give 1. If none fit, it stays unchanged.
			for (int i = 0; i < rates.Length; i++)
			{
				if (((WL_2YaFenRateConfig)rates[i]).rate <= this.SelfGold)
				{
					this.RateIndex = (int)((WL_2YaFenRateConfig)rates[i]).Id - 1;
				}
			}
			SetMaxYaFenTip(false);

			this.YaFen = ((WL_2YaFenRateConfig)rates[RateIndex]).rate;
			this.SetJp();
		}

		void OnClickAddYaFenButton()
		{
			var lockComponent = Game.Scene.GetComponent<MutexLockComponent>();
			if (lockComponent.Enter("Slots_Spin", 100) == false)
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Raising past the highest unlocked rate wraps to 0.
			if (this.RateIndex < GetMaxUnLockIndex())
			{
				this.RateIndex++;
			}
			else
			{
				this.RateIndex = 0;
			}

			if (this.RateIndex == this.GetMaxUnLockIndex())
			{
				// SetMaxTip also shows the VIP lock tip when higher rates exist.
				SetMaxTip();
			}
			else
			{
				SetMaxYaFenTip(false);
			}

			this.YaFen = ((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[RateIndex]).rate;

			this.SetJp();
		}

		void OnClickReduceYaFenButton()
		{
			var lockComponent = Game.Scene.GetComponent<MutexLockComponent>();
			if (lockComponent.Enter("Slots_Spin", 100) == false)
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Lowering from 0 wraps to the highest unlocked rate.
			if (this.RateIndex == 0)
			{
				this.RateIndex = GetMaxUnLockIndex();
				SetMaxTip();
			}
			else
			{
				this.RateIndex--;
				SetMaxYaFenTip(false);
			}
			this.YaFen = ((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[RateIndex]).rate;

			this.SetJp();
		}

		void OnClickMaxYaFenButton()
		{
			var lockComponent = Game.Scene.GetComponent<MutexLockComponent>();
			if (lockComponent.Enter("Slots_Spin", 100) == false)
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			this.RateIndex = GetMaxUnLockIndex();
			SetMaxTip();
			this.YaFen = ((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[RateIndex]).rate;

			this.SetJp();
		}

		int GetMaxUnLockIndex()
		{
			// Scans down from the top rate and stops at the first one the VIP level unlocks; index
			// 0 is never checked. Example: unlock levels 0, 0, 3, 5 and VIP 3 give 2.
			var maxIndex = WL_2EnumDefine.GetRates().Length - 1;
			for (int i = maxIndex; i > 0; i--)
			{
				if (((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[i]).UnlockVipLv <= VIPHelper.GetVipLv())
				{
					break;
				}
				maxIndex--;
			}

			return maxIndex;
		}

		void SetMaxTip()
		{
			SetMaxYaFenTip(true);
			if (this.RateIndex != WL_2EnumDefine.GetRates().Length - 1)
			{
				// The tip names the next VIP level, the one needed for a higher rate.
				FUITipComponent.Instance.ShowView(TipLanguageId.SlotsVipLockTip(PersonalLanguageId.GetPlayerVipLv(VIPHelper.GetVipLv() + 1)));
			}
		}

		private void SetMaxYaFenTip(bool isMax)
		{
			this.FuiWLMain.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
		}

		void OnClickFastButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Steps through the time-scale list and wraps to 0 after the last entry.
			FastIndex = FastIndex + 1 == SlotsHelper.GetTimeScale().Count ? FastIndex = 0 : ++FastIndex;
			SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[FastIndex];
			SetTimeScale();
			SetTransitionScale();
			// Cached so ExitFreeGame can restore the player's choice after a free game forces
			// normal speed.
			this.CachFastIndex = FastIndex;
			SlotsScrollComponent.SetSpeed((EScrollSpeed)(this.IsQuickGame ? 1 : 0));
		}

		int CachFastIndex = 0;

		public void EnterFreeGame()
		{
			// Free games run at the first time-scale and lock the fast button; CachFastIndex is
			// kept.
			FuiWLMain.Slots_BottomMenu.Btn_fast.self.enabled = false;
			this.FastIndex = 0;
			SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[FastIndex];
			SlotsScrollComponent.SetSpeed((EScrollSpeed)(this.IsQuickGame ? 1 : 0));

			SetTransitionScale();
		}


		public void ExitFreeGame()
		{
			// RefreshFastState re-enables the fast button if it is still unlocked.
			RefreshFastState();
			FastIndex = CachFastIndex;
			SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[FastIndex];
			SlotsScrollComponent.SetSpeed((EScrollSpeed)(this.IsQuickGame ? 1 : 0));
			SetTransitionScale();
		}

		void OnClickFastLockButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
		}

		void SetTimeScale()
		{
			this.FuiWLMain.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
		}

		void OnClickHelpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIWL_2HelpComponent>().Show();
		}

		public void PlayFlower(int rate)
		{
			// Example: rate 3 shows "x3" before the flower animation plays.
			this.FuiWLMain.Flower.Time.text = "x" + rate.ToString();
			FuiWLMain.Flower.t0.Play();
		}

		void RemoveView()
		{
			Game.Scene.GetComponent<FUIComponent>().Remove("WL_2Main");
		}

		/// <summary>
		/// The guard makes repeated calls harmless. Cancelling the tokens stops the idle-tip and
		/// state-machine waits, and the state machine's tokens are cancelled before it is disposed.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			RemoveView();

			this.cancellationTokenSource_2?.Cancel();
			this.cancellationTokenSource_2 = null;
			this.FSMComponent.cancellationTokenSource?.Cancel();
			this.FSMComponent.cancellationTokenSource = null;
			this.FSMComponent.cancellationTokenSource_win?.Cancel();
			this.FSMComponent.cancellationTokenSource_win = null;
			this.Ai_Component.Dispose();
			this.Ai_Component = null;
			this.SlotsScrollComponent.Dispose();
			this.SlotsInfo = null;
			this.FSMComponent.Dispose();
			this.FSMComponent = null;
		}
	}
}
