/*
 * Runs the main screen of a slot game. It builds the FairyGUI view, attaches child components for
 * the background, reels, wins, records, top info, free-game info, lightning pool, character and
 * tools, and creates the state machine component that sequences each spin. Button handlers first
 * enter the "Slots_Spin" mutex and check the FSM's running flag, then change the bet index, toggle
 * up-scatter mode, open dialogs or move the FSM to a start state. Gold is kept twice: totalGold is
 * the balance, changed at once on bet and payout, while SelfGold is the shown value, which catches
 * up after a short wait or a half-second tween. Awake must run first, because it creates Main and
 * every child component that other members use.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Holds all state for this screen. The FSM component is created with this instance, and the
	/// reel callbacks set in Awake hand control back to it.
	/// </summary>
	public class FUIZeusMainComponent:Component
	{
		/// <summary>
		/// Root view, created in CreateView. Every UI access in this class goes through it, so no
		/// member that touches the UI works before Awake.
		/// </summary>
		public FUIZeusMain Main;

		public AiComponent Ai_Component;
		public SlotsZeusMainFSMComponent FSMComponent;
		public FUIInGameToolComponent InGameToolComponent;
		public Zeus_RecordComponent RecordComponent;
		public Zeus_TopInfoComponent TopInfoComponent;
		public Zeus_Free_InfoComponent Free_InfoComponent;
		public FUIZeus_SlotsScrollComponent SlotsScrollComponent;
		public FUIZeusWinComponent WinComponent;
		public FUIZeusLightningPoolComponent LightningPoolComponent;
		public Zeus_BgComponent BgComponent;
		public FUIZeus_CharacterComponent CharacterComponent;
		public long AwardNoticeId { get; set; }
		/// <summary>
		/// Backing field for ScoreWin. Writing it directly skips SetWinFold, so the bottom win text
		/// changes only when ScoreWin is assigned.
		/// </summary>
		public long scoreWin = 0;

		/// <summary>
		/// Assigning ScoreWin also rewrites the bottom win text. A value of zero or less clears the
		/// text.
		/// </summary>
		public long ScoreWin
		{
			set
			{
				scoreWin = value;
				SetWinFold();
			}
			get
			{
				return scoreWin;
			}
		}

		private long yafen = 0;

		/// <summary>
		/// Assigning YaFen reprices the bet text and the buy-free and up-scatter labels with the
		/// current rates. Code that changes Cost_Rate afterwards calls SetYaFenText itself.
		/// </summary>
		public long YaFen
		{
			set
			{
				yafen = value;
				SetYaFenText();
			}
			get
			{
				return yafen;
			}
		}

		private long selfGlod = 0;

		/// <summary>
		/// Shown gold. The setter writes goldNumText on every assignment, including each frame of
		/// the gold tween.
		/// </summary>
		public long SelfGold
		{
			set
			{
				selfGlod = value;
				GoldHelper.SetGold(Main.GoldAndShop.goldNumText, value);
			}
			get
			{
				return selfGlod;
			}
		}

		/// <summary>
		/// Logical balance. YaFenCallBack debits it and AddGold credits it, and bet checks compare
		/// against it. SelfGold is set back to it after each gold delay or tween.
		/// </summary>
		public long totalGold = 0;

		/// <summary>
		/// Index into the time-scale list. OnClickFastButton wraps it back to 0, and Lv_Up can jump
		/// it to the last entry.
		/// </summary>
		public int FastIndex = 0;
		/// <summary>
		/// Index into RateConfigs. Each bet change then sets YaFen to RateConfigs[RateIndex].rate.
		/// </summary>
		public int RateIndex = 0;

		/// <summary>
		/// Settings for automatic spins. Stopping auto play replaces it with a fresh instance
		/// instead of resetting its fields.
		/// </summary>
		public Slots_AutoGame autoGame_Info;
		public bool isAutoStart = false;
		/// <summary>
		/// Long press on the begin button. touchId is stored on each click so that a long press can
		/// cancel the same touch's click.
		/// </summary>
		private LongPressGesture begin_LongPress;
		private int touchId;

		//点击该按钮是否可以停止滚动,由触发结果输出决定
		private bool isCanStop;

		/// <summary>
		/// Set by DelayOpenStop after its wait, or by OpenStop. Together with isCanStop, it decides
		/// when the stop button becomes clickable.
		/// </summary>
		private bool isDelayOver = false;

		/// <summary>
		/// Set only by ReloadInit, when a free-game session is restored after a reconnect.
		/// </summary>
		public bool isReconnectFreeGame = false;

		public List<Zeus_Configs> RateConfigs;

		/// <summary>
		/// Tip token: it cancels the idle tip loop or the delayed scroll tip whenever the tip state
		/// changes.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource_Tip;
		/// <summary>
		/// Loading token: it cancels the pending two-second waiting indicator.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource_Loading;
		/// <summary>
		/// Created in Init and passed to the short waits before gold display updates.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource;

		/// <summary>
		/// Set to FreeGame or Up_Scatter while a paid mode is active, and reset to Normal when that
		/// mode ends.
		/// </summary>
		public E_Settle_Type Settle_Type = E_Settle_Type.Normal;
		public E_Settle_Type E_CurrentSettle_Type = E_Settle_Type.Normal;

		/// <summary>
		/// Filled in SetResult: AllResult is the converted server result, and the two lists below
		/// are derived from it in turn.
		/// </summary>
		public List<Slots_Item> AllResult;

		public List<Slots_Item> CurrentResult;

		public List<int> CurrentAllResult;

		public M_Slots_Zeus_Info SlotsInfo;

		/// <summary>
		/// Reset to 0 in Init.
		/// </summary>
		public long CurrentWinGold = 0;

		/// <summary>
		/// The running gold-count tween. A new tween kills the old one first.
		/// </summary>
		Tweener ScoreTweener;

		//C2MP_SlotsZeus_Spin请求的cost（扣减的金币，百分比）
		public long Cost_Rate = 100;

		//购买免费游戏和upScatter的倍率
		public long BuyFree_Rate = 10000;
		/// <summary>
		/// Cost rates are percentages of YaFen. For YaFen 1000, a normal spin costs 1000*100/100 =
		/// 1000, up-scatter costs 1000*125/100 = 1250, and buying free games costs 1000*10000/100 =
		/// 100000.
		/// </summary>
		public long Up_Scatter_Rate = 125;
		/// <summary>
		/// Recomputed in SetBetState. Its int value selects the Bet_Lock controller page, and it
		/// decides what spin, buy-free and auto-start clicks do in non-novice rooms.
		/// </summary>
		public E_Bet_State E_Bet_State = E_Bet_State.Normal;

		/// <summary>
		/// 滚动标签index为5会出输赢事件，滚动标签为5时类型为免费次数
		/// 所以滚动结束的结果需要的是5，FSM状态需要的是6
		/// </summary>
		public int EndIndex = 5;

		/// <summary>
		/// The order matters. CreateView must come first, because every AddComponent call below
		/// takes a child of Main. The tool, drop-goods and FSM components are added to Game.Scene
		/// rather than to Main. RateConfigs is loaded here, before SetInfo indexes into it.
		/// </summary>
		public void Awake()
		{
			CreateView();
			autoGame_Info = new Slots_AutoGame();
			RateConfigs = Zeus_Define.GetConfigs();
			Ai_Component = Main.AddComponent<AiComponent>();
			Main.AddComponent<Zeus_AutoGameComponent>();
			BgComponent = Main.AddComponent<Zeus_BgComponent, FUIZeus_Bg>(Main.Bg);
			SlotsScrollComponent = Main.AddComponent<FUIZeus_SlotsScrollComponent, FUIZeus_Scroll>(Main.MainScroll);
			WinComponent = Main.AddComponent<FUIZeusWinComponent, FUIZeus_Win>(Main.MainWin);
			RecordComponent = Main.AddComponent<Zeus_RecordComponent, FUIZeus_Record>(Main.Record);
			TopInfoComponent = Main.AddComponent<Zeus_TopInfoComponent, FUIZeus_TopInfo>(Main.Top);
			Free_InfoComponent = Main.AddComponent<Zeus_Free_InfoComponent, FUIZeus_Free_Info>(Main.FreeInfo);
			InGameToolComponent =
					Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(Main.Menu);
			LightningPoolComponent =
					Main.AddComponent<FUIZeusLightningPoolComponent, FUIZeusLightningPool>(Main.LightningPool);
			CharacterComponent = Main.AddComponent<FUIZeus_CharacterComponent, FUIZeus_Character>(Main.Character);
			Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(Main.DropGoods);
			FSMComponent = Game.Scene.AddComponent<SlotsZeusMainFSMComponent, FUIZeusMainComponent>(this);
			Main.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);
			Main.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
			Main.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);
			Main.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);
			Main.Slots_BottomMenu.Btn_Help.onClick.Add(() => { OnClickHelpButton(); });
			Main.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton);
			Main.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton);
			Main.GoldAndShop.Btn_shop.onClick.Add(() => { OnClickShopButton(); });
			Main.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton);
			Main.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton);
			Main.Left_Menu.Btn_BuyFree.self.onClick.Add(OnClickBuyFreeGameButton);
			Main.Left_Menu.Btn_UpFree.self.onClick.Add(OnClickUp_ScatterButton);
			Main.Left_Menu.Btn_UnLock.onClick.Add(OnClickUnLockButton);
			Main.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);
			// Holding begin for 0.5 seconds fires once per press and opens the auto-game selection
			// panel.
			begin_LongPress = new LongPressGesture(Main.Slots_BottomMenu.begin);
			begin_LongPress.trigger = 0.5f;
			begin_LongPress.once = true;
			begin_LongPress.onAction.Add(OnShowAutoGameSelectView);
			FastIndex = 0;
			// Sets Unity's global Time.timeScale, so the fast mode speeds up every time-scaled
			// animation and timer, not just the reels.
			SetTimeScale();
			SetTransitionScale();
			Init();
			// In quick stop, the stop sound plays once, when reel EndIndex stops. In a normal
			// stop, it plays when reel 0 stops, pitched to the current time scale.
			SlotsScrollComponent.ScrollSound_Finished = (int index) =>
			{
				if (SlotsScrollComponent.isQuickStop)
				{
					if (index == EndIndex)
					{
						MusicSoundComponent.Instance.PlaySound("sound_zeus_quickStop_stop");
					}
				}
				else
				{
					if (index == 0)
					{
						MusicSoundComponent.Instance.PlayCanStopSound("sound_zeus_normal_stop",
								UnityEngine.Time.timeScale);
					}
				}
			};
			// Only the reel at EndIndex (5) advances the FSM to the scroll-finished state. Earlier
			// reels finishing do nothing here.
			SlotsScrollComponent.ScrollFinished = (int index) =>
			{
				if (index == EndIndex)
				{
					FSMComponent.SetState(FSMComponent.ScrollFinsh_State);
				}
			};
		}

		//创建界面
		private void CreateView()
		{
			// The view is registered under the name "ZeusMain". RemoveView removes it by that same
			// name, so the two must stay equal.
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			Main = FUIZeusMain.CreateInstance();
			Main.Name = "ZeusMain";
			Main.MakeFullScreenAndCenter();
			fuiComponent.Add(Main, true);
		}

		/// <summary>
		/// Resets the bottom bar, win, tips, fast button and reel block state. In novice rooms,
		/// buy-free and up-scatter are turned off and the unlock button shown. DisableAllButton and
		/// OpenAllButton skip those two buttons in novice rooms, so they stay off.
		/// </summary>
		private void Init()
		{
			SetBottom(0, false);
			SetGameInfo();
			ScoreWin = 0;
			CurrentWinGold = 0;
			ReadyBegin();
			RefreshFastState();
			SetScrollBlockState(0);
			CharacterComponent.SetState(E_Zeus_State.Idle);
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				Main.Left_Menu.Btn_BuyFree.self.enabled = false;
				Main.Left_Menu.Btn_UpFree.self.enabled = false;
				Main.Left_Menu.Btn_UnLock.visible = true;
			}
			// Must exist before YaFenCallBack or AddGold run, since their waits use this token.
			cancellationTokenSource = new CancellationTokenSource();
		}

		/// <summary>
		/// Replay mode: it hides the menus, room info, gold and help, leaving only the fast button
		/// usable. BeginGamePlayBack then starts the FSM.
		/// </summary>
		public void SetGamePlayBack(long yafen)
		{
			DisableAllButton();
			YaFen = yafen;
			Main.Left_Menu.Visible = false;
			Main.Menu.Visible = false;
			Main.RoomInfo.Visible = false;
			Main.GoldAndShop.Visible = false;
			Main.Slots_BottomMenu.Btn_Help.visible = false;
			Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
			Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
			Main.Slots_BottomMenu.Btn_fast.Visible = true;
		}

		public void BeginGamePlayBack()
		{
			FSMComponent.SetState(FSMComponent.Start_State);
		}

		/// <summary>
		/// Restores a session from a reconnect message. When UsedCount &gt; 0, the player is inside
		/// free games, and the counter shows remaining/total: with a total of 10 and 3 used, it
		/// reads "7/10". The reels show the last result through Reload.
		/// </summary>
		public void ReloadInit(MP2C_FreeGame_SlotsZeus_Reconnect info)
		{
			ScoreWin = info.Gold;
			YaFen = info.Bet;
			isReconnectFreeGame = true;
			if (info.UsedCount > 0)
			{
				FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
				FSMComponent.FreeGameUseNum = info.UsedCount;
				FSMComponent.FreeGameTotalRate = info.Muliper;
				BgComponent.PlayFreeGame();
				Main.State.selectedIndex = 1;
				Main.Slots_BottomMenu.FreeGame.add.Play();
				Main.Slots_BottomMenu.FreeGame.self.text =
						string.Format("{0}/{1}", FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum,
								FSMComponent.TotalFreeGameCount);
				SetBeginControl(E_Slots_BeginState.FreeGame);
				Free_InfoComponent.Init(FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum,
						FSMComponent.FreeGameTotalRate);
			}
			DisableAllButton();
			SetTipText(E_Slots_TipState.Win);
			SlotsScrollComponent.Reload(SlotsHelperComponent.Instance.TransfromResult(info.Result.Result));
		}

		public void SetScrollBlockState(int state)
		{
			SlotsScrollComponent.SetScrollState(state);
		}

		/// <summary>
		/// Chooses where the FSM resumes. With spins already used, it goes straight to the
		/// free-game state with its music; otherwise it starts from the free-game tip state.
		/// </summary>
		public void Reload(MP2C_FreeGame_SlotsZeus_Reconnect info)
		{
			if (info.UsedCount > 0)
			{
				MusicSoundComponent.Instance.PlayMusic("bg_zeus_freeGame");
				FSMComponent.SetState(FSMComponent.FreeGame_State);
				return;
			}
			FSMComponent.SetState(FSMComponent.FreeGameTip_State);
		}

		private bool isShowMsgLoading = false;

		/// <summary>
		/// The waiting indicator appears only if 2000 ms pass without a cancel. Each call cancels
		/// the previous pending one, so only the latest request can show it.
		/// </summary>
		public void MsgLoading()
		{
			cancellationTokenSource_Loading?.Cancel();
			cancellationTokenSource_Loading = new CancellationTokenSource();
			MsgLoadingAsync(cancellationTokenSource_Loading.Token).Coroutine();
		}

		public async ETVoid MsgLoadingAsync(CancellationToken cancellation)
		{
			await TimerComponent.Instance.WaitAsync(2000, cancellation);
			isShowMsgLoading = true;
			Game.EventSystem.Run("ShowWaitingDefault");
		}

		/// <summary>
		/// Cancels a pending indicator, and raises HideWaiting only if the indicator was actually
		/// shown.
		/// </summary>
		public void HideMsgLoading()
		{
			cancellationTokenSource_Loading?.Cancel();
			if (isShowMsgLoading)
			{
				isShowMsgLoading = false;
				Game.EventSystem.Run("HideWaiting");
			}
		}

		/// <summary>
		/// With isShow false, it hides every child and ignores index. With isShow true, it shows
		/// the child at index without hiding the others.
		/// </summary>
		public void SetBottom(int index, bool isShow)
		{
			if (!isShow)
			{
				for (int i = 0; i < Main.Bottom.self.numChildren; i++)
				{
					Main.Bottom.self.GetChildAt(i).visible = false;
				}
				return;
			}
			Main.Bottom.self.GetChildAt(index).visible = true;
		}

		public void PlayZeusState()
		{
			MusicSoundComponent.Instance.PlaySound("sound_zeus_playAnim",UnityEngine.Time.timeScale);
			CharacterComponent.SetState(E_Zeus_State.Idle_Multiple);
		}

		/// <summary>
		/// Shows the transition animation. DelayHideTransfer hides it and then switches the music.
		/// </summary>
		public void PlayTransfer(int state)
		{
			Main.Transfer_Spine.visible = true;
			Main.Transfer_Spine.spineAnimation.AnimationState.SetAnimation(0, "fg_transfer", false);
			DelayHideTransfer(state).Coroutine();
		}

		/// <summary>
		/// Hides the transition after 600 ms. Then state 0 switches to free-game music after a
		/// further 3000 ms, and any other state switches to main-game music after 2600 ms.
		/// </summary>
		private async ETVoid DelayHideTransfer(int state)
		{
			await SlotsHelper.WaitUntilCancel(600);
			Main.Transfer_Spine.visible = false;
			if (state == 0)
			{
				await SlotsHelper.WaitUntilCancel(3000);
				MusicSoundComponent.Instance.PlayMusic("bg_zeus_freeGame");
			}
			else
			{
				await SlotsHelper.WaitUntilCancel(2600);
				MusicSoundComponent.Instance.PlayMusic("bg_zeus_mainGame");
			}
		}

		/// <summary>
		/// Initial data. It sets both the shown and the logical gold. Novice rooms set YaFen
		/// directly and mark the max tip when at the highest level-unlocked index. Other rooms go
		/// through SetBetState, which also sets YaFen. The reels start from the given result.
		/// </summary>
		public void SetInfo(long gold, int index, IList<M_Slots_Zeus_Item> result)
		{
			SelfGold = gold;
			totalGold = gold;
			RateIndex = index;
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				YaFen = RateConfigs[RateIndex].rate;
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
				SetBetState();
			}
			SlotsScrollComponent.Init(SlotsHelperComponent.Instance.TransfromResult(result));
		}

		/// <summary>
		/// A result has arrived, so the loading indicator is hidden. Outside free games, the stop
		/// button is allowed; during free games, isCanStop is left as it is.
		/// </summary>
		public void SetResult(int state, M_Slots_Zeus_Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
		{
			HideMsgLoading();
			if (isFreeGame==false)
			{
				SetCanStop(true);
			}

			AwardNoticeId = awardNoticeId;
			SetResult(slotsInfo);
		}

		/// <summary>
		/// Converts the result and derives the current lists. If the multiple count is above zero,
		/// the character plays its multiple animation before the reels start. ScrollFinished later
		/// fires at EndIndex and moves the FSM on.
		/// </summary>
		public void SetResult(M_Slots_Zeus_Info slots_Zeus_Info)
		{
			SlotsInfo = slots_Zeus_Info;
			AllResult = SlotsHelperComponent.Instance.TransfromResult(SlotsInfo.Result);
			CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(AllResult);
			CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(CurrentResult);
			if (SlotsHelperComponent.Instance.GetCurrentMultipleCount(CurrentAllResult) > 0)
			{
				PlayZeusState();
				
			}
			SlotsScrollComponent.Start(AllResult).Coroutine();
		}

		public void PlayShake()
		{
			Main.shake.Play();
		}

		/// <summary>
		/// Novice rooms compare the player level with the novice speed-up level, and the lock icon
		/// shows exactly when the fast button is hidden. Other rooms unlock speed-up for any VIP
		/// level above 0 or a high enough level.
		/// </summary>
		public void RefreshFastState()
		{
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				Main.Slots_BottomMenu.Btn_fast_lock.Visible = LvUpHelper.GetPlayerLv() <
						LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
				Main.Slots_BottomMenu.Btn_fast.self.enabled =
						LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
				Main.Slots_BottomMenu.Btn_fast.Visible =
						LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice);
			}
			else
			{
				if ((VIPHelper.GetVipLv() > 0) ||
						(LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp)))
				{
					Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
					Main.Slots_BottomMenu.Btn_fast.Visible = true;
				}
				else
				{
					Main.Slots_BottomMenu.Btn_fast.Visible = false;
					Main.Slots_BottomMenu.Btn_fast_lock.Visible = true;
				}
			}
		}

		/// <summary>
		/// Only in non-novice rooms. A VIP level above 0 unlocks fast mode, and the bet lock is
		/// recomputed because VIP level raises GetMaxUnLockIndex.
		/// </summary>
		public void Vip_Up()
		{
			if (RoomHelper.CurrentRoomType != RoomType.Novice)
			{
				if (VIPHelper.GetVipLv() > 0)
				{
					Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
					Main.Slots_BottomMenu.Btn_fast.Visible = true;
				}
				SetBetState();
			}
		}

		/// <summary>
		/// When the level equals the novice threshold exactly, FastIndex jumps to the last
		/// time-scale entry and is applied. At higher levels, only the buttons are unlocked.
		/// </summary>
		public void Lv_Up()
		{
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				if (LvUpHelper.GetPlayerLv() >=
						LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
				{
					Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
					Main.Slots_BottomMenu.Btn_fast.Visible = true;
					if (LvUpHelper.GetPlayerLv() ==
							LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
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
					Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
					Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
					Main.Slots_BottomMenu.Btn_fast.Visible = true;
				}
			}
		}

		/// <summary>
		/// Binding changes BindState, which GetMaxUnLockIndex checks for VIP 0 players, so the bet
		/// lock is recomputed in non-novice rooms.
		/// </summary>
		public void BindSuccess()
		{
			if (RoomHelper.CurrentRoomType != RoomType.Novice)
			{
				SetBetState();
			}
		}

		/// <summary>
		/// Scans upward and stops at the first config whose UnLockLv is above the player level;
		/// index is the one before it. It only raises RateIndex, never lowers it. With UnLockLv
		/// values 0, 0, 5, 10 and level 6, index is 2.
		/// </summary>
		private void SetNoviceMaxYaFen()
		{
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
				YaFen = RateConfigs[RateIndex].rate;
			}
		}

		/// <summary>
		/// Indices up to GetMaxUnLockIndex are unlocked, and their state depends on gold: with
		/// YaFen 1000 and Cost_Rate 125, at least 1250 is needed for Normal. Higher indices are
		/// locked, with a tip that depends on whether the config needs binding (BindLimit &gt; 0)
		/// or only VIP.
		/// </summary>
		private void SetBetState()
		{
			YaFen = RateConfigs[RateIndex].rate;
			if (RateIndex <= GetMaxUnLockIndex())
			{
				SetMaxYaFenTip(RateIndex == GetMaxUnLockIndex());
				if (totalGold >= YaFen * Cost_Rate / 100)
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
					Main.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_BindAndVIP1;
				}
				else
				{
					E_Bet_State = E_Bet_State.LockWithVip;
					Main.Slots_BottomMenu.Bet_Lock.Tip.text =
							TipLanguageId.Slots_UnLockBet_UpVIP(RateConfigs[RateIndex].UnlockVipLv);
				}
			}
			Main.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
		}

		//每一轮结束调用 
		public void ReadyBegin()
		{
			// Called at the end of each round. The idle tip resets only when no win is shown, so a
			// win text stays visible.
			SetBeginControl(E_Slots_BeginState.Begin);
			if (ScoreWin == 0)
			{
				SetTipText(E_Slots_TipState.Begin);
			}
			OpenAllButton();
		}

		/// <summary>
		/// After 200 ms, any running tween is completed, and then the display is set to the logical
		/// balance.
		/// </summary>
		private async ETVoid _YaFenCallBack()
		{
			await TimerComponent.Instance.WaitAsync(200,cancellationTokenSource.Token);
			if (ScoreTweener != null)
			{
				ScoreTweener.Kill(true);
			}

			SelfGold = totalGold;
		}

		/// <summary>
		/// rate is a percentage of YaFen: with YaFen 1000 and rate 125, 1250 is debited at once,
		/// and the display follows after the delay.
		/// </summary>
		public void YaFenCallBack(long rate)
		{
			long number = YaFen * rate / 100;
			totalGold -= number;
			_YaFenCallBack().Coroutine();
		}

		/// <summary>
		/// After 100 ms, counts the display from its current value up to that value plus gold,
		/// linearly over 0.5 s. On completion, it snaps to totalGold, which also picks up any
		/// change made during the tween. Kill(true) completes the old tween first, so its
		/// onComplete runs.
		/// </summary>
		private async ETVoid _AddGold(long gold)
		{
			await TimerComponent.Instance.WaitAsync(100,cancellationTokenSource.Token);
			if (ScoreTweener != null)
			{
				ScoreTweener.Kill(true);
			}
			double score = SelfGold;
			double number = (score + gold);
			ScoreTweener = DOTween.To(() => score, value =>
			{
				SelfGold = (long)value;
			}, number, 0.5f).SetEase(Ease.Linear);
			ScoreTweener.onComplete = () => { SelfGold = totalGold; };
		}

		/// <summary>
		/// The logical balance changes at once. In non-novice rooms, the bet state is recomputed,
		/// because gold decides between Normal and GoldNoEnough.
		/// </summary>
		public void AddGold(long gold)
		{
			totalGold += gold;
			_AddGold(gold).Coroutine();
			if (RoomHelper.CurrentRoomType != RoomType.Novice)
			{
				SetBetState();
			}
		}

		/// <summary>
		/// Locks the bet controls during a spin. In novice rooms, the left-menu buttons are not
		/// touched.
		/// </summary>
		public void DisableAllButton()
		{
			Main.Slots_BottomMenu.Btn_Add.enabled = false;
			Main.Slots_BottomMenu.Btn_Reduce.enabled = false;
			Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
			if (RoomHelper.CurrentRoomType != RoomType.Novice)
			{
				Main.Left_Menu.Btn_BuyFree.self.enabled = false;
				Main.Left_Menu.Btn_UpFree.self.enabled = false;
			}
		}

		/// <summary>
		/// Buy-free is enabled again only while up-scatter is off (page 0), since the two paid
		/// modes exclude each other.
		/// </summary>
		public void OpenAllButton()
		{
			Main.Slots_BottomMenu.Btn_Add.enabled = true;
			Main.Slots_BottomMenu.Btn_Reduce.enabled = true;
			Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
			if (RoomHelper.CurrentRoomType != RoomType.Novice)
			{
				Main.Left_Menu.Btn_UpFree.self.enabled = true;
				if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 0)
				{
					Main.Left_Menu.Btn_BuyFree.self.enabled = true;
				}
			}
		}

		//设置游戏内信息
		private void SetGameInfo()
		{
			//房间id
			Main.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
		}

		//tip状态切换
		public void SetTipText(E_Slots_TipState state)
		{
			// Each branch cancels the previous tip token, so at most one tip task runs at a time.
			// Begin starts the idle loop, Scroll shows its text after a delay, and AutoNoWin and
			// Win switch at once between the tip text and the win text.
			switch (state)
			{
				case E_Slots_TipState.Begin: //待机
					Main.Slots_BottomMenu.TipText.visible = true;
					Main.Slots_BottomMenu.WinText.visible = false;
					Main.Slots_BottomMenu.winTip.visible = false;
					Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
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
					Main.Slots_BottomMenu.TipText.visible = true;
					Main.Slots_BottomMenu.WinText.visible = false;
					Main.Slots_BottomMenu.winTip.visible = false;
					Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
					break;
				case E_Slots_TipState.Win:
					cancellationTokenSource_Tip?.Cancel();
					isLoopIdelTip = false;
					Main.Slots_BottomMenu.TipText.visible = false;
					Main.Slots_BottomMenu.WinText.visible = true;
					Main.Slots_BottomMenu.winTip.visible = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// With a win in the last result, it waits max(500/timeScale, 250) ms: a time scale of 1
		/// gives 500 ms, and a time scale of 4 gives 125, which is raised to 250. Without a win,
		/// the wait is 0.
		/// </summary>
		private async ETVoid DelaySetTip(CancellationToken cancellationToken)
		{
			long delayTimes = 0;
			if (SlotsInfo != null && SlotsInfo.Gold > 0)
			{
				delayTimes = (long)(500 / UnityEngine.Time.timeScale > 250 ? 500 / UnityEngine.Time.timeScale : 250);
			}
			await TimerComponent.Instance.WaitAsync(delayTimes, cancellationToken);
			Main.Slots_BottomMenu.TipText.visible = true;
			Main.Slots_BottomMenu.WinText.visible = false;
			Main.Slots_BottomMenu.winTip.visible = false;
			Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
		}

		/// <summary>
		/// Keeps the idle loop running. The tip token's cancel callback and every non-Begin tip
		/// state clear it.
		/// </summary>
		bool isLoopIdelTip = false;

		//目前最理想的状态是在UI关闭的时候取消掉协程
		public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
		{
			// Every 4000 ms, it switches between the two idle tips, showing index 1 first when
			// started at 0. The flag is checked again after the wait, so a state change during the
			// wait leaves the text alone.
			int beginIndex = index;
			cancellationToken.Register(() => { isLoopIdelTip = false; });
			while (isLoopIdelTip == true)
			{
				await ETModel.TimerComponent.Instance.WaitAsync(4000, cancellationToken);
				if (isLoopIdelTip==true)
				{
					if (beginIndex == 0)
					{
						beginIndex = 1;
					}
					else
					{
						beginIndex = 0;
					}
					Main.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
				}
			}
		}

		/// <summary>
		/// Positive wins are written through GoldHelper's formatting. Zero or negative values leave
		/// the win text empty.
		/// </summary>
		private void SetWinFold()
		{
			if (scoreWin > 0)
			{
				GoldHelper.SetGold(Main.Slots_BottomMenu.WinText, scoreWin);
			}
			else
			{
				Main.Slots_BottomMenu.WinText.text = "";
			}
		}

		/// <summary>
		/// All three labels are derived from YaFen. The bet shows YaFen*Cost_Rate/100, so it rises
		/// while up-scatter is active.
		/// </summary>
		private void SetYaFenText()
		{
			GoldHelper.SetGold(Main.Slots_BottomMenu.YaFenText, YaFen * Cost_Rate / 100);
			Main.Left_Menu.Btn_BuyFree.gold.text =
					GoldHelper.ToAbbreviationNumber(YaFen * BuyFree_Rate / 100, true);
			Main.Left_Menu.Btn_UpFree.gold.text =
					GoldHelper.ToAbbreviationNumber(YaFen * Up_Scatter_Rate / 100, true);
		}

		/// <summary>
		/// Acts only when a result has allowed stopping. Clearing isCanStop makes a second click do
		/// nothing until SetCanStop(true) runs again.
		/// </summary>
		private void OnClickStopButton()
		{
			if (isCanStop)
			{
				MusicSoundComponent.Instance.StopCanStopSound("sound_zeus_normal_stop");
				SlotsScrollComponent.StopImmediately().Coroutine();
				isCanStop = false;
				OpenStop();
			}
		}

		/// <summary>
		/// In novice rooms, the gold check uses integer division: a Cost_Rate of 100 gives a factor
		/// of 1. In novice rooms, the click also ends when the guide helper reports NoviceOver.
		/// Other rooms act on E_Bet_State, and every state except Normal opens gift-bag or bind
		/// views instead of spinning.
		/// </summary>
		private void OnClickBeginButton(EventContext context)
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || FSMComponent.isRunState)
			{
				return;
			}
			CloseAIView();
			touchId = context.inputEvent.touchId;
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);
				if (SlotsNoviceGuideHelper.NoviceOver())
				{
					return;
				}
				//新手场金币不够额外添加对破产礼包的判断
				if (YaFen * (Cost_Rate / 100) > totalGold)
				{
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
					return;
				}
				FSMComponent.SetState(FSMComponent.Start_State);
			}
			else
			{
				switch (E_Bet_State)
				{
					case E_Bet_State.Normal:
						FSMComponent.SetState(FSMComponent.Start_State);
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
		/// Opens the confirm dialog with the price YaFen*BuyFree_Rate/100. Confirming runs BuyFree.
		/// </summary>
		private void OnClickBuyFreeGameButton()
		{
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || FSMComponent.isRunState)
			{
				return;
			}
			MusicSoundComponent.Instance.PlaySound("sound_zeus_buyFree");
			Game.Scene.GetComponent<FUIZeus_BuyFree_DialogComponent>().ShowView(() => { BuyFree(); },
					YaFen * BuyFree_Rate / 100);
		}

		/// <summary>
		/// Page 1 marks the buy-free button as in use. Page 0 marks it as idle.
		/// </summary>
		public void SetBuyFreeState(bool isInBuyFree)
		{
			Main.Left_Menu.Btn_BuyFree.state.selectedIndex = isInBuyFree ? 1 : 0;
		}

		/// <summary>
		/// Cost_Rate and Settle_Type hold the buy-free values only while SetState(Start_State)
		/// runs, and are restored right after, so the start state must read them during that call.
		/// Up-scatter is switched off first, so the two modes are never combined.
		/// </summary>
		private void BuyFree()
		{
			switch (E_Bet_State)
			{
				case E_Bet_State.Normal:
					if (totalGold < YaFen * BuyFree_Rate / 100)
					{
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
						return;
					}
					CloseUp_Scatter();
					Cost_Rate = BuyFree_Rate;
					Settle_Type = E_Settle_Type.FreeGame;
					FSMComponent.SetState(FSMComponent.Start_State);
					SetBuyFreeState(true);
					Cost_Rate = 100;
					Settle_Type = E_Settle_Type.Normal;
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
				default:
					break;
			}
		}

		/// <summary>
		/// Does anything only when up-scatter is on. It restores the normal rate, the settle type
		/// and the labels, and enables buy-free again.
		/// </summary>
		private void CloseUp_Scatter()
		{
			if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 1)
			{
				Cost_Rate = 100;
				SetYaFenText();
				Settle_Type = E_Settle_Type.Normal;
				Main.Left_Menu.Btn_BuyFree.self.enabled = true;
				Main.Left_Menu.Btn_UpFree.State.selectedIndex = 0;
			}
		}

		//判断按钮是否可以传输请求
		public void SetCanStop(bool isCanStop)
		{
			// false shows a stop button that can't be clicked and starts a 50 ms delay. true shows
			// Stop or Auto at once if that delay has ended; otherwise DelayOpenStop does so when
			// it ends. Either order of arrival ends with a clickable button.
			this.isCanStop = isCanStop;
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
		/// After the wait, the button becomes Stop, or Auto during auto play, only if a result has
		/// already allowed stopping.
		/// </summary>
		public async ETVoid DelayOpenStop(long times)
		{
			await SlotsHelper.WaitUntilCancel(times);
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
		/// Raises the spin cost to Up_Scatter_Rate percent and disables buy-free. The mode stays on
		/// across spins until CloseUp_Scatter runs.
		/// </summary>
		private void OpenUp_Scatte()
		{
			Main.Left_Menu.Btn_BuyFree.self.enabled = false;
			Cost_Rate = Up_Scatter_Rate;
			SetYaFenText();
			Settle_Type = E_Settle_Type.Up_Scatter;
			Main.Left_Menu.Btn_UpFree.State.selectedIndex = 1;
		}

		private void OnClickUnLockButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			FUITipComponent.Instance.ShowView(TipLanguageId.Tip_14UnLockBuyFree);
		}

		/// <summary>
		/// Handles the upgrade button on a locked bet. Normal and GoldNoEnough do nothing here.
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

		//灯笼
		private void OnClickUp_ScatterButton()
		{
			// Toggles up-scatter and hides any open buy-free dialog. SetBetState then runs again,
			// because the higher cost can change whether gold is enough.
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || FSMComponent.isRunState)
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIZeus_BuyFree_DialogComponent>().Hide();
			if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 1)
			{
				CloseUp_Scatter();
			}
			else
			{
				OpenUp_Scatte();
			}
			SetBetState();
		}

		/// <summary>
		/// Cancels the click of the same touch, so releasing the long press does not also start a
		/// spin. It opens the auto panel in all non-novice rooms, and in novice rooms only when
		/// NoviceOver is false.
		/// </summary>
		private void OnShowAutoGameSelectView()
		{
			Stage.inst.CancelClick(touchId);
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);
				if (!SlotsNoviceGuideHelper.NoviceOver())
				{
					Main.Slots_BottomMenu.Auto.selectedIndex = 1;
				}
			}
			else
			{
				Main.Slots_BottomMenu.Auto.selectedIndex = 1;
			}
		}

		//添加压分
		private void OnClickAddYaFenButton()
		{
			// Novice rooms wrap within the level-unlocked range. Other rooms cycle through all
			// configs, including locked ones: with 5 configs, index 4 goes to 0. SetBetState then
			// shows the lock.
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || FSMComponent.isRunState)
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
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
				YaFen = RateConfigs[RateIndex].rate;
			}
			else
			{
				if (RateIndex < (RateConfigs.Count - 1))
				{
					RateIndex++;
				}
				else
				{
					RateIndex = 0;
				}
				SetBetState();
			}
		}

		//降低压分
		private void OnClickReduceYaFenButton()
		{
			// The reverse of the add button. Novice rooms wrap from 0 to the highest unlocked
			// index and show its tip; other rooms wrap from 0 to the last config.
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || FSMComponent.isRunState)
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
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
				YaFen = RateConfigs[RateIndex].rate;
			}
			else
			{
				if (RateIndex != 0)
				{
					RateIndex -= 1;
				}
				else
				{
					RateIndex = RateConfigs.Count - 1;
				}
				SetBetState();
			}
		}

		//压最大分
		private void OnClickMaxYaFenButton()
		{
			// Jumps to the highest unlocked index. Nothing happens if the bet is already there.
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || FSMComponent.isRunState)
			{
				return;
			}
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				if (RateIndex != GetMaxUnLockIndex_NewPlayer())
				{
					RateIndex = GetMaxUnLockIndex_NewPlayer();
					YaFen = RateConfigs[RateIndex].rate;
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

		//右上角帮助按钮	
		private void OnClickHelpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIZeus_HelpComponent>().Show();
		}

		//自动关闭按钮
		private void OnAutoClickStopButton()
		{
			// Clears the auto settings, stops the AI and shows a stop button that can't be
			// clicked. Unlike StopAuto, it does this even when auto play is not running.
			autoGame_Info = new Slots_AutoGame();
			isAutoStart = false;
			Ai_Component.StopAi();
			SetBeginControl(E_Slots_BeginState.StopNoClick);
		}

		//点击商店
		private void OnClickShopButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.EventSystem.Run("ShowView_Shop");
		}

		/// <summary>
		/// Scans down from the top and stops at the first config whose UnLockLv the player has
		/// reached. Index 0 is never checked, so it is returned even if locked. With UnLockLv
		/// values 0, 3, 8 and level 5, the result is 1.
		/// </summary>
		private int GetMaxUnLockIndex_NewPlayer()
		{
			int maxIndex = RateConfigs.Count - 1;
			for (int i = maxIndex; i > 0; i--)
			{
				if (RateConfigs[i].UnLockLv > LvUpHelper.GetPlayerLv())
				{
					maxIndex--;
				}
				else
				{
					break;
				}
			}
			return maxIndex;
		}

		//获取最大解锁倍率的index
		private int GetMaxUnLockIndex()
		{
			// VIP 0 players need both the VIP level and the bind state to be met. Players with a
			// VIP level need only the VIP level. As in the novice scan, index 0 is the lowest
			// possible result.
			int count = RateConfigs.Count;
			//最大index
			int maxIndex = count - 1;
			if (VIPHelper.GetVipLv() == 0)
			{
				//从最大的index开始算，直到解锁index还大于0
				for (int i = maxIndex; i > 0; i--)
				{
					//根据从后往前的index找到第一个能被vip解锁的倍率
					if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
					{
						maxIndex--;
					}
					else
					{
						//根据从后往前的index找到第一个已知需要绑定玩家并绑定了的配置
						if (RateConfigs[i].BindLimit <= UserInfoComponent.Instance.BindState)
						{
							break;
						}
						maxIndex--;
					}
				}
			}
			else
			{
				for (int i = maxIndex; i > 0; i--)
				{
					if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
					{
						maxIndex--;
					}
					else
					{
						break;
					}
				}
			}

			return maxIndex;
		}

		/// <summary>
		/// Shows a tip naming the next player level, unless the bet is already at the last config.
		/// </summary>
		private void SetMaxTip()
		{
			SetMaxYaFenTip(true);
			if (RateIndex != (RateConfigs.Count - 1))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.SlotsLvLockTip(LvUpHelper.GetPlayerLv() + 1));
			}
		}

		//快速按钮
		private void OnClickFastButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Cycles through the time-scale list: with three entries, 0→1→2→0.
			FastIndex = (FastIndex + 1) == SlotsHelper.GetTimeScale().Count ? 0 : ++FastIndex;
			SetTimeScale();
		}

		/// <summary>
		/// Makes the free-game count animation follow Time.timeScale, so it speeds up with fast
		/// mode.
		/// </summary>
		private void SetTransitionScale()
		{
			Main.Slots_BottomMenu.FreeGame.add.ignoreEngineTimeScale = false;
		}

		//老虎机快速锁定按钮
		private void OnClickFastLockButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.Slots_Experience_Speed);
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
			}
		}

		/// <summary>
		/// The FastIndex entry becomes Unity's global time scale. The button page shows the same
		/// index.
		/// </summary>
		private void SetTimeScale()
		{
			UnityEngine.Time.timeScale = SlotsHelperComponent.Instance.GetTimeScale()[FastIndex];
			Main.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
		}

		/// <summary>
		/// Plays the bet-frame level-up animation, raises the bet to the new level's maximum, and
		/// hides the animation after 1000 ms.
		/// </summary>
		public void NoviceGuideLvUp()
		{
			Main.Slots_BottomMenu.spine_anim.spineAnimation.Initialize(false);
			Main.Slots_BottomMenu.spine_anim.visible = true;
			Main.Slots_BottomMenu.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation", false);
			SetNoviceMaxYaFen();
			DelayHideSpinAnim().Coroutine();
		}

		/// <summary>
		/// Runs only in novice rooms, only when a level-up is flagged and only when the new level
		/// would raise the bet. The flag is then cleared, so the animation plays once per level-up.
		/// </summary>
		public void ChangeYaFen()
		{
			//加新手有开始时间的判断，避免在之前的js推送之后就点击开始游戏被判断进入
			if (RoomHelper.CurrentRoomType == RoomType.Novice && SlotsNoviceGuideHelper.IsLvUp && IsHaveChange())
			{
				NoviceGuideLvUp();
				SlotsNoviceGuideHelper.IsLvUp = false;
			}
		}

		public async ETVoid DelayHideSpinAnim()
		{
			//播放时间
			await SlotsHelper.WaitUntilCancel(1000);
			Main.Slots_BottomMenu.spine_anim.visible = false;
		}

		//新手引导压分框播放动画，老虎机Setinfo的时候设置显示，点开始游戏的时候设置隐藏
		public void NoviceGuideSpin(bool isShow)
		{
			// Shows or hides the bet-frame guide animation.
			Main.Slots_BottomMenu.Novice_Spine.visible = isShow;
		}

		/// <summary>
		/// Runs only when auto play is on. It resets the auto settings, stops the AI and shows a
		/// stop button that can't be clicked.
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

		/// <summary>
		/// Runs the same scan as SetNoviceMaxYaFen, and returns true when that scan would raise
		/// RateIndex.
		/// </summary>
		public bool IsHaveChange()
		{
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
				return true;
			}
			return false;
		}

		/// <summary>
		/// Page 1 marks the max-bet button as being at the maximum.
		/// </summary>
		private void SetMaxYaFenTip(bool isMax)
		{
			Main.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
		}

		/// <summary>
		/// Outside free games, it marks the delay as over and shows a stop button that can't be
		/// clicked, so a later SetCanStop(true) makes it clickable at once.
		/// </summary>
		public void OpenStop()
		{
			if (!FSMComponent.IsInFreeGame)
			{
				isDelayOver = true;
				SetBeginControl(E_Slots_BeginState.StopNoClick);
			}
		}
		/// <summary>
		/// The controller page equals the enum's int value, except QuickBegin, which shares page 0
		/// with Begin. Auto also refreshes the auto count display.
		/// </summary>
		public void SetBeginControl(E_Slots_BeginState state)
		{
			switch (state)
			{
				case E_Slots_BeginState.Begin:
					Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					break;
				//显示stop按钮，无法点击
				case E_Slots_BeginState.StopNoClick:
					Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					break;
				//显示stop按钮，可点击
				case E_Slots_BeginState.Stop:
					Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					break;
				case E_Slots_BeginState.Auto:
					Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					RefreshAutoGameInfo();
					break;
				case E_Slots_BeginState.QuickBegin:
					Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
					break;
				case E_Slots_BeginState.FreeGame:
					Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Applies the chosen auto mode and starts the FSM's auto state. Novice rooms check only
		/// gold; other rooms act on E_Bet_State as a spin click does.
		/// </summary>
		public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus)
		{
			if (RoomHelper.CurrentRoomType == RoomType.Novice)
			{
				//新手场金币不够额外添加对破产礼包的判断
				if (YaFen * Cost_Rate / 100 > totalGold)
				{
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
					return;
				}
				autoGame_Info.UnLimit = UnLimit;
				autoGame_Info.Times = times;
				autoGame_Info.UnitlBonus = unitlBonus;
				SetBeginControl(E_Slots_BeginState.Auto);
				FSMComponent.SetState(FSMComponent.AutoStart_State);
				RefreshAutoGameInfo();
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
					default:
						break;
				}
			}
		}

		//自动游戏单次游戏回调
		public void AutoGameBeginCallBack()
		{
			// The count goes down only in fixed-count mode. Unlimited and until-bonus modes keep
			// Times unchanged.
			if (!autoGame_Info.UnLimit && !autoGame_Info.UnitlBonus)
			{
				autoGame_Info.Times--;
			}
			RefreshAutoGameInfo();
		}

		/// <summary>
		/// Until-bonus uses auto page 2, and unlimited uses page 0. Counted mode shows the
		/// remaining times, with page 0 while times remain and page 1 at zero or below.
		/// </summary>
		public void RefreshAutoGameInfo()
		{
				if (autoGame_Info.UnitlBonus)
				{
					Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
					Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
				}
				else
				{
					if (autoGame_Info.UnLimit)
					{
						Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
						Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
					}
					else
					{
						Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
						Main.Slots_BottomMenu.Btn_AutoStart.times.text = autoGame_Info.Times.ToString();
						Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex =
								autoGame_Info.Times > 0 ? 0 : 1;
					}
				}
		}

		/// <summary>
		/// Closes the auto selection panel if it is open.
		/// </summary>
		public void CloseAIView()
		{
			if (Main.Slots_BottomMenu.Auto.selectedIndex == 1)
			{
				Main.Slots_BottomMenu.Auto.selectedIndex = 0;
			}
		}

		//移除view
		private void RemoveView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiComponent.Remove("ZeusMain");
		}

		/// <summary>
		/// Returns at once if already disposed. It removes the view by the name set in CreateView,
		/// and cancels the loading and tip tokens so their pending tasks end.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			RemoveView();
			cancellationTokenSource_Loading?.Cancel();
			cancellationTokenSource_Loading = null;
			cancellationTokenSource_Tip?.Cancel();
			cancellationTokenSource_Tip = null;
			SlotsInfo = null;
		}
	}
}
