/*
 * Builds and runs the main screen of a slot game on FairyGUI. Awake creates the view, attaches the
 * child components (reels, win display, record, top info, free-game info, character, auto play,
 * AI), wires the buttons and a long press on the spin button, and passes itself to a state-machine
 * component that runs each spin. Gold is kept twice: totalGold is the balance used in checks and
 * changes at once, while SelfGold is the shown number, which catches up after short waits and
 * tweens. The bet comes from RateIndex into RateConfigs. SetBetState turns it into YaFen and a
 * lock state, and the spin, buy-free and auto handlers branch on that state. Most input handlers
 * first pass a "Slots_Spin" mutex and a running-state check. Dispose removes the view and cancels
 * the pending timers.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// Entity component that owns the slot screen's view, bet and gold state. Child components and
    /// the state machine call back into its public methods.
    /// </summary>
    public class FUIGatotMainComponent : Component
	{
        #region ##### FUI组件
        /// <summary>
        /// Root view created in CreateView. Every child component and handler in Awake hangs off
        /// it, so it must exist before any of them.
        /// </summary>
        public FUIGatotMain Main;
        /// <summary>
        /// Added to Game.Scene with this component as its argument. Its isRunState flag is the
        /// guard used by the spin, bet and toggle handlers.
        /// </summary>
        public SlotsGatotMainFSMComponent FSMComponent;
        /// <summary>
        /// Stopped by the auto-play stop button.
        /// </summary>
        public AiComponent Ai_Component;
        public FUIInGameToolComponent InGameToolComponent;
        public FUIGatot_RecordComponent RecordComponent;
        public FUIGatot_TopInfoComponent TopInfoComponent;
        public FUIGatot_Free_InfoComponent Free_InfoComponent;
        /// <summary>
        /// Reel component. Its ScrollSound_Finished and ScrollFinished callbacks are set at the end
        /// of Awake.
        /// </summary>
        public FUIGatot_ScrollComponent SlotsScrollComponent;
        public FUIGatot_WinComponent WinComponent;
        public FUIGatot_CharacterComponent CharacterComponent;
        #endregion
        #region ##### Game Info
        /// <summary>
        /// Setting this refreshes the win text through SetWinFold. Writing the public field
        /// scoreWin directly skips that refresh.
        /// </summary>
        public long ScoreWin
        {
            get
            {
                return scoreWin;
            }
            set
            {
                scoreWin = value;
                SetWinFold();
            }
        }
        public long AwardNoticeId { get; set; }
        public long scoreWin;
        /// <summary>
        /// Base bet, always taken from RateConfigs[RateIndex].rate by SetBetState or ResetYaFen.
        /// The setter refreshes the bet text and the buy-free and up button prices.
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
                SetYaFenText();
            }
        }
        private long yafen;
        /// <summary>
        /// Shown gold only. The setter writes the formatted value into the gold text. Affordability
        /// checks use totalGold instead.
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
                GoldHelper.SetGold(Main.GoldAndShop.goldNumText, value);
            }
        }
        private long selfGlod;
        /// <summary>
        /// Index into the time-scale list. It starts at 0 and wraps in OnClickFastButton.
        /// </summary>
        public int FastIndex;
        /// <summary>
        /// Index into RateConfigs. The add and reduce handlers wrap it, so it can point past the
        /// highest unlocked entry; SetBetState then shows a locked state.
        /// </summary>
        public int RateIndex;
        /// <summary>
        /// Auto-play settings and remaining count. Replaced with a fresh instance when auto play is
        /// stopped.
        /// </summary>
        public Slots_AutoGame autoGame_Info;
        public bool isAutoStart;
        /// <summary>
        /// Long press on the spin button that opens the auto-play selector. touchId holds the touch
        /// recorded by the last spin click.
        /// </summary>
        private LongPressGesture begin_LongPress;
        private int touchId;
        #endregion
        #region ##### 开始按钮 
        /// <summary>
        /// Set true when a normal-game result arrives and cleared on the first stop click, so each
        /// spin can be stopped only once.
        /// </summary>
        private bool isCanStop;
        #endregion
        #region ##### Rate  
        /// <summary>
        /// 是否是断线重连的免费游戏
        /// </summary>
        public bool isReconnectFreeGame;
        #endregion
        #region ##### Rate  
        /// <summary>
        /// Bet table from Gatot_Define. Each entry carries rate, UnlockVipLv and BindLimit, and
        /// GetMaxUnLockIndex scans it from the end.
        /// </summary>
        public List<Gatot_Configs> RateConfigs;
        #endregion
        #region ##### Rate
        /// <summary>
        /// Cancels the idle tip loop or the delayed spin tip. Replaced each time a new tip routine
        /// starts.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_Tip;
        /// <summary>
        /// Cancels the 2000 ms wait before the waiting indicator shows.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_Loading;
        #endregion
        #region ##### Rate
        /// <summary>
        /// Set to FreeGame only for the duration of the Start_State call in BuyFree, and to
        /// Up_Scatter while the up toggle is on.
        /// </summary>
        public E_Settle_Type Settle_Type;
        public E_Settle_Type E_CurrentSettle_Type = E_Settle_Type.Normal;
        #endregion
        #region ##### Rate
        /// <summary>
        /// 全部的结果
        /// </summary>
        public List<Slots_Item> AllResult;
        /// <summary>
        /// 免费游戏时的结果
        /// </summary>
        public List<Slots_Item> CurrentResult;
        /// <summary>
        /// 当前免费游戏的全部结果
        /// </summary>
        public List<int> CurrentAllResult;
        /// <summary>
        /// Last server result. SetResult derives AllResult, CurrentResult and CurrentAllResult from
        /// it in that order, and DelaySetTip reads its Gold.
        /// </summary>
        public M_Slots_Zeus_Info SlotsInfo;
        #endregion
        #region ##### Rate
        /// <summary>
        /// Reset to 0 in Init.
        /// </summary>
        public long CurrentWinGold;
        #endregion
        #region ##### Money
        /// <summary>
        /// Tween that animates SelfGold. It is killed with completion before a new one starts.
        /// </summary>
        private DG.Tweening.Tweener ScoreTweener;
        /// <summary>
        /// Created in Init. Cancels the waits before gold display updates when the component is
        /// disposed.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Balance used in every affordability check. It is changed immediately by YaFenCallBack
        /// and AddGold, ahead of the shown gold.
        /// </summary>
        public long totalGold;
        #endregion
        #region ##### 视图打开控制
        /// <summary>
        /// isDelayOver becomes true once the short wait after SetCanStop(false) ends, or when
        /// OpenStop sets it. isLoopIdelTip keeps the idle tip loop running.
        /// </summary>
        private bool isDelayOver, isLoopIdelTip;
        #endregion
        #region ##### 押分打开控制
        /// <summary>
        /// Result of SetBetState. It is cast to int as the Bet_Lock controller page, so the enum
        /// order lines up with those pages.
        /// </summary>
        public E_Bet_State E_Bet_State;
        /// <summary>
        /// True only after the waiting indicator was actually shown, so HideMsgLoading sends
        /// "HideWaiting" only when there is something to hide.
        /// </summary>
        private bool isShowMsgLoading;
        /// <summary>
        /// 下注比例
        /// </summary>
        public long Cost_Rate = 100;
        /// <summary>
        /// Buy-free price percent: YaFen 1000 gives a price of 1000 * 10000 / 100 = 100000.
        /// </summary>
        public long BuyFree_Rate = 10000;
        public long Up_Scatter_Rate = 125;
        #endregion

        /// <summary>
        /// Order matters here. CreateView runs first because everything uses Main, and Init runs
        /// after the child components because it calls CharacterComponent and the tip and button
        /// helpers.
        /// </summary>
        public void Awake()
        {
            CreateView();
            autoGame_Info = new Slots_AutoGame();
            RateConfigs = Gatot_Define.GetConfigs();
            Ai_Component = Main.AddComponent<AiComponent>();
            Main.AddComponent<Gatot_AutoGameComponent>();
            CharacterComponent = Main.AddComponent<FUIGatot_CharacterComponent, GLoader3D>(Main.Character);
            SlotsScrollComponent = Main.AddComponent<FUIGatot_ScrollComponent, FUIGatot_Scroll>(Main.MainScroll);
            WinComponent = Main.AddComponent<FUIGatot_WinComponent, FUIGatot_Win, FUIGatot_Win>(Main.MainWin, Main.MainWinKuang);
            RecordComponent = Main.AddComponent<FUIGatot_RecordComponent, FUIGatot_Record>(Main.Record);
            TopInfoComponent = Main.AddComponent<FUIGatot_TopInfoComponent, FUIGatot_TopInfo>(Main.TopInfo);
            Free_InfoComponent = Main.AddComponent<FUIGatot_Free_InfoComponent, FUIGatot_Free_Info>(Main.FreeInfo);
            // The tool menu, drop goods and state machine are added to Game.Scene rather than to
            // Main.
            this.InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(Main.Menu);
            Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(Main.DropGoods);
            FSMComponent = Game.Scene.AddComponent<SlotsGatotMainFSMComponent, FUIGatotMainComponent>(this);
            Main.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);
            Main.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
            Main.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);
            Main.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);
            Main.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton);
            Main.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton);
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton);
            Main.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);
            Main.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton);
            Main.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton);
            Main.Left_Menu.Btn_BuyFree.self.onClick.Add(OnClickBuyFreeGameButton);
            Main.Left_Menu.Btn_UpFree.self.onClick.Add(OnClickUp_ScatterButton);
            Main.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);
            // Fires once after 0.5 s of holding spin and opens the auto-play selector instead of
            // spinning.
            begin_LongPress = new LongPressGesture(Main.Slots_BottomMenu.begin);
            begin_LongPress.trigger = 0.5f;
            begin_LongPress.once = true;
            begin_LongPress.onAction.Add(OnShowAutoGameSelectView);
            // Reset before SetTimeScale so the first time scale in the list is applied at start.
            FastIndex = 0;
            SetTransitionScale();
            SetTimeScale();
            Init();
            // During a quick stop, only the last reel (index EndIndex) plays the shared stop
            // sound. Otherwise each reel plays its own numbered sound, e.g. reel 3 plays
            // "sound_gatot_stop_3".
            SlotsScrollComponent.ScrollSound_Finished = (int index) =>
            {
                if (SlotsScrollComponent.isQuickStop && index == EndIndex)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_stop");
                }
                if (!SlotsScrollComponent.isQuickStop)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_stop_" + index);
                }
            };
            // Only the reel with index EndIndex finishing moves the state machine on, so earlier
            // reels finishing have no effect.
            SlotsScrollComponent.ScrollFinished = (int index) =>
            {
                if (index == EndIndex)
                {
                    FSMComponent.SetState(FSMComponent.ScrollFinsh_State);
                }
            };
        }

        /// <summary>
        /// Reel index both scroll callbacks compare against to detect the final reel.
        /// </summary>
        public int EndIndex = 5;

        private void CreateView()
        {
            FUIComponent fuicomponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIGatotMain.CreateInstance();
            // RemoveView removes the view by this same name, so the two must match.
            Main.Name = "GatotMain";
            Main.MakeFullScreenAndCenter();
            fuicomponent.Add(Main, true);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            SetGameInfo();
            // ReadyBegin shows the begin tip and starts the idle loop only when ScoreWin is 0, so
            // it must be cleared first.
            ScoreWin = 0;
            CurrentWinGold = 0;
            ReadyBegin();
            RefreshFastState();
            CharacterComponent.SetState(E_Gatot_State.Idle);
            cancellationTokenSource = new CancellationTokenSource();
        }
        /// <summary>
        /// 设置游戏回放的状态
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

        /// <summary>
        /// 开始播放游戏
        /// </summary>
        public void BeginGamePlayBack()
        {
            FSMComponent.SetState(FSMComponent.Start_State);
        }

        /// <summary>
        /// 重新加载游戏
        /// </summary>
        /// <param name="info"></param>
        public void ReloadInit(MP2C_FreeGame_SlotsGatotKaca_Reconnect info)
        {
            ScoreWin = info.Gold;
            YaFen = info.Bet;
            isReconnectFreeGame = true;
            if (info.UsedCount > 0)
            {
                FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
                FSMComponent.FreeGameUseNum = info.UsedCount;
                FSMComponent.FreeGameTotalRate = info.Muliper;
                Main.State.selectedIndex = 1;
                Main.Slots_BottomMenu.FreeGame.add.Play();
                Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.TotalFreeGameCount);
                SetBeginControl(E_Slots_BeginState.FreeGame);
                Free_InfoComponent.Init(FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.FreeGameTotalRate);
            }
            DisableAllButton();
            SetTipText(E_Slots_TipState.Win);
            SlotsScrollComponent.Reload(SlotsHelperComponent.Instance.TransfromResult(info.Result.Result));
        }

        /// <summary>
        /// 重新加载游戏
        /// </summary>
        /// <param name="info"></param>
        public void Reload(MP2C_FreeGame_SlotsGatotKaca_Reconnect info)
        {
            if (info.UsedCount > 0)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_gatot_freeGame");
                FSMComponent.SetState(FSMComponent.FreeGame_State);
            }
            else
            {
                FSMComponent.SetState(FSMComponent.FreeGameTip_State);
            }
        }

        /// <summary>
        /// Starts a new 2000 ms wait and cancels any earlier one, so the indicator appears only
        /// when a response takes longer than that.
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
        /// Called from SetResult when the result arrives. It cancels the pending wait and hides the
        /// indicator only if it was shown.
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
        /// 延迟播放背景音乐
        /// </summary>
        /// <param name="isEnterFreeGame"></param>
        public void DelayPlayMusic(bool isEnterFreeGame)
        {
            DelayPlayMusicAsync(isEnterFreeGame).Coroutine();
        }

        private async ETVoid DelayPlayMusicAsync(bool isEnterFreeGame)
        {
            await SlotsHelper.WaitUntilCancel(1200);
            if (isEnterFreeGame)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_gatot_freeGame");
            }
            else
            {
                MusicSoundComponent.Instance.PlayMusic("bg_gatot_mainGame");
            }
        }

        /// <summary>
        /// 设置默认的押分
        /// </summary>
        public void ResetYaFen()
        {
            YaFen = RateConfigs[RateIndex].rate;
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
        /// 设置数据
        /// </summary>
        /// <param name="gold"></param>
        /// <param name="index"></param>
        /// <param name="result"></param>
        public void SetInfo(long gold, int index, IList<M_Slots_Zeus_Item> result)
        {
            SelfGold = gold;
            totalGold = gold;
            RateIndex = index; SetBetState();
            SlotsScrollComponent.Init(SlotsHelperComponent.Instance.TransfromResult(result));
        }

        /// <summary>
        /// 设置结果数据
        /// </summary>
        /// <param name="slotsInfo"></param>
        /// <param name="isFreeGame"></param>
        public void SetResult(int state, M_Slots_Zeus_Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
        {
            HideMsgLoading();
            AwardNoticeId = awardNoticeId;
            SetResult(slotsInfo);
            if (!isFreeGame)
            {
                SetCanStop(true);
            }
        }

        /// <summary>
        /// 设置结果
        /// </summary>
        public void SetResult(M_Slots_Zeus_Info slots_Zeus_Info)
        {
            SlotsInfo = slots_Zeus_Info;
            AllResult = SlotsHelperComponent.Instance.TransfromResult(SlotsInfo.Result);
            CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(AllResult);
            CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(CurrentResult);
            if (SlotsHelperComponent.Instance.GetCurrentMultipleCount(CurrentAllResult) > 0)
            {
                CharacterComponent.SetState(E_Gatot_State.Idle_Multiple);
            }
            SlotsScrollComponent.Start(AllResult).Coroutine();
        }

        public void PlayShake()
        {
            Main.shake.Play();
        }

        /// <summary>
        /// 刷新快速模式的状态
        /// </summary>
        public void RefreshFastState()
        {
            if (VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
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

        /// <summary>
        /// Only unlocks the fast button, never relocks it. The bet state is recomputed because the
        /// VIP level changes which bets are unlocked.
        /// </summary>
        public void Vip_Up()
        {
            if (VIPHelper.GetVipLv() > 0)
            {
                Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
                Main.Slots_BottomMenu.Btn_fast.Visible = true;
            }
            SetBetState();
        }

        /// <summary>
        /// Level affects only the fast button here; bet unlocking depends on VIP and bind state.
        /// </summary>
        public void Lv_Up()
        {
            if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
            {
                Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
                Main.Slots_BottomMenu.Btn_fast.Visible = true;
            }
        }

        /// <summary>
        /// Bind state feeds GetMaxUnLockIndex when the VIP level is 0, so the bet lock is
        /// recomputed.
        /// </summary>
        public void BindSuccess()
        {
            SetBetState();
        }

        #region ##### 开始按钮
        /// <summary>
        /// 准备开始按钮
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
        #endregion
        #region ##### 金币飘动
        /// <summary>
        /// After 200 ms, the running gold tween is completed and the shown gold snaps to totalGold.
        /// </summary>
        private async ETVoid _YaFenCallBack()
        {
            await TimerComponent.Instance.WaitAsync(200, cancellationTokenSource.Token);
            ScoreTweener?.Kill(true);
            SelfGold = totalGold;
        }

        /// <summary>
        /// 押分返还的回调
        /// </summary>
        public void YaFenCallBack(long rate)
        {
            long gold = YaFen * rate / 100;
            totalGold -= gold;
            _YaFenCallBack().Coroutine();
        }
        /// <summary>
        /// After 100 ms, any running tween is completed (its onComplete sets SelfGold to
        /// totalGold). A linear 0.5 s tween then runs from that shown value up by gold, e.g. 5000
        /// to 5300 for gold 300. On completion it snaps to totalGold, picking up any changes made
        /// meanwhile.
        /// </summary>
        private async ETVoid _AddGold(long gold)
        {
            await TimerComponent.Instance.WaitAsync(100, cancellationTokenSource.Token);
            ScoreTweener?.Kill(true);
            double score = SelfGold;
            double dst = score + gold;
            ScoreTweener = DG.Tweening.TweenSettingsExtensions.SetEase(DG.Tweening.DOTween.To(() =>
             {
                    return score;
                }, x =>
                {
                    SelfGold = (long)x;
                }, dst, 0.5f), DG.Tweening.Ease.Linear);
            ScoreTweener.onComplete = () =>
            {
                SelfGold = totalGold;
            };
        }

        /// <summary>
        /// 加金币
        /// </summary>
        public void AddGold(long gold)
        {
            totalGold += gold;
            _AddGold(gold).Coroutine();
            SetBetState();
        }
        #endregion
        #region ##### 按钮控制

        /// <summary>
        /// 禁用其余按钮
        /// </summary>
        public void DisableAllButton()
        {
            Main.Slots_BottomMenu.Btn_Add.enabled = false;
            Main.Slots_BottomMenu.Btn_Reduce.enabled = false;
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
            Main.Left_Menu.Btn_BuyFree.self.enabled = false;
            Main.Left_Menu.Btn_UpFree.self.enabled = false;
        }

        /// <summary>
        /// 打开全部按钮
        /// </summary>
        public void OpenAllButton()
        {
            Main.Slots_BottomMenu.Btn_Add.enabled = true;
            Main.Slots_BottomMenu.Btn_Reduce.enabled = true;
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
            Main.Left_Menu.Btn_UpFree.self.enabled = true;
            if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 0)
            {
                Main.Left_Menu.Btn_BuyFree.self.enabled = true;
            }
        }
        #endregion
        #region ##### GameInfo
        private void SetGameInfo()
        {
            Main.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        #endregion
        #region ##### 提示文字

        /// <summary>
        /// Every branch cancels the previous tip token, so an older idle loop or delayed tip stops
        /// with it. Begin shows the begin text and starts the idle loop, Scroll shows the spin text
        /// after a delay, AutoNoWin shows text at once, and Win swaps to the win text.
        /// </summary>
        public void SetTipText(E_Slots_TipState state)
        {
            switch (state)
            {
                case E_Slots_TipState.Begin:
                    Main.Slots_BottomMenu.TipText.visible = true;
                    Main.Slots_BottomMenu.WinText.visible = false;
                    Main.Slots_BottomMenu.winTip.visible = false;
                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    cancellationTokenSource_Tip?.Cancel();
                    cancellationTokenSource_Tip = new CancellationTokenSource();
                    // Set after the cancel, because the old loop's cancel callback clears this
                    // flag synchronously during Cancel.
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
        /// Waits only when the last result paid gold. The wait is max(500 / timeScale, 250): 500 at
        /// scale 1, 250 at scale 2, and still 250 at scale 4 where 125 is below the floor.
        /// Otherwise the spin tip shows at once.
        /// </summary>
        private async ETVoid DelaySetTip(CancellationToken cancellationToken)
        {
            long time = 0;
            if (SlotsInfo != null && SlotsInfo.Gold > 0)
            {
                time = (long)(500 / Time.timeScale > 250 ? 500 / Time.timeScale : 250);
            }
            await TimerComponent.Instance.WaitAsync(time, cancellationToken);
            Main.Slots_BottomMenu.TipText.visible = true;
            Main.Slots_BottomMenu.WinText.visible = false;
            Main.Slots_BottomMenu.winTip.visible = false;
            Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
        }

        /// <summary>
        /// Every 4000 ms it alternates between IdelStateTips[0] and [1]; starting from 0, the first
        /// change shows [1]. Cancelling the token clears the flag, and the flag is checked again
        /// after each wait because other tip states clear it too.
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
        #endregion
        #region ##### 设置押分

        /// <summary>
        /// Zero or negative wins show empty text instead of a number.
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
        /// Shown bet is YaFen * Cost_Rate / 100 in integer math. With YaFen 1000 it shows 1000, or
        /// 1250 while the up toggle is on; buy-free shows 100000 and up shows 1250, both
        /// abbreviated.
        /// </summary>
        private void SetYaFenText()
        {
            GoldHelper.SetGold(Main.Slots_BottomMenu.YaFenText, YaFen * Cost_Rate / 100);
            Main.Left_Menu.Btn_BuyFree.gold.text = GoldHelper.ToAbbreviationNumber(YaFen * BuyFree_Rate / 100, true);
            Main.Left_Menu.Btn_UpFree.gold.text = GoldHelper.ToAbbreviationNumber(YaFen * Up_Scatter_Rate / 100, true);
        }
        #endregion
        #region ##### 停止按钮控制

        /// <summary>
        /// Starts the immediate reel stop, then clears the flag so repeated clicks do nothing until
        /// the next result.
        /// </summary>
        private void OnClickStopButton()
        {
            if (isCanStop)
            {
                SlotsScrollComponent.StopImmediately().Coroutine();
                isCanStop = false;
                OpenStop();
            }
        }

        #endregion
        #region ##### 开始按钮控制

        /// <summary>
        /// 开始按钮
        /// </summary>
        private void OnClickBeginButton(EventContext context)
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }
            CloseAIView();
            // Recorded so the long-press handler can cancel this touch's click.
            touchId = context.inputEvent.touchId;
            switch (E_Bet_State)
            {
                case E_Bet_State.Normal:
                    MusicSoundComponent.Instance.PlaySound("sound_gatot_spin");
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Buy_Free按钮
        /// </summary>
        private void OnClickBuyFreeGameButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlaySound("sound_gatot_buyFree");
            Game.Scene.GetComponent<FUIGatot_BuyFree_DialogComponent>().ShowView(() =>
            {
                BuyFree();
            }, YaFen * BuyFree_Rate / 100);
        }

        public void SetBuyFreeState(bool isInBuyFree)
        {
            Main.Left_Menu.Btn_BuyFree.state.selectedIndex = isInBuyFree ? 1 : 0;
        }

        /// <summary>
        /// E_Bet_State only says the normal bet is affordable, so Normal also checks the larger buy
        /// price. Cost_Rate and Settle_Type are switched to buy-free values just around the
        /// synchronous SetState, then put back to normal. Anything Start_State reads while entering
        /// therefore sees the buy price and FreeGame type.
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
                    // Turns the up toggle off first so its cost and settle type do not carry into
                    // the purchase.
                    CloseUp_Scatter();
                    Cost_Rate = BuyFree_Rate;
                    Settle_Type = E_Settle_Type.FreeGame;
                    SetBuyFreeState(true);
                    FSMComponent.SetState(FSMComponent.Start_State);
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
        /// Does nothing unless the up toggle is on. Otherwise it restores the 100 percent cost, the
        /// bet text, the Normal settle type and the buy-free button.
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

        /// <summary>
        /// 停止标记防止鬼畜
        /// </summary>
        /// <param name="isCanStop"></param>
        public void SetCanStop(bool isCanStop)
        {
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
        /// Marks the wait as over. The control is switched only if a result has already enabled
        /// stopping.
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
        #endregion
        #region  ##### Spin奖励翻倍

        /// <summary>
        /// Mirror of CloseUp_Scatter: buy-free is disabled, cost becomes 125 percent, settle type
        /// Up_Scatter and the toggle page 1.
        /// </summary>
        private void OpenUp_Scatte()
        {
            Main.Left_Menu.Btn_BuyFree.self.enabled = false;
            Cost_Rate = Up_Scatter_Rate;
            SetYaFenText();
            Settle_Type = E_Settle_Type.Up_Scatter;
            Main.Left_Menu.Btn_UpFree.State.selectedIndex = 1;
        }

        /// <summary>
        /// Same guards as spin. The buy-free dialog is hidden, the toggle flips with its own sound,
        /// and SetBetState then rechecks affordability at the new cost.
        /// </summary>
        private void OnClickUp_ScatterButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }
            Game.Scene.GetComponent<FUIGatot_BuyFree_DialogComponent>().Hide();
            if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 1)
            {
                MusicSoundComponent.Instance.PlaySound("sound_gatot_up_click_2");
                CloseUp_Scatter();
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_gatot_up_click_1");
                OpenUp_Scatte();
            }
            SetBetState();
        }
        #endregion
        #region ##### 下注Lock状态刷新
        /// <summary>
        /// In range, the state is Normal when totalGold covers YaFen * Cost_Rate / 100. Example:
        /// YaFen 1000 with the up toggle costs 1250, so totalGold 1200 gives GoldNoEnough. Above
        /// the unlocked range, entries with BindLimit &gt; 0 need VIP and bind; others show the VIP
        /// level required.
        /// </summary>
        public void SetBetState()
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
                    Main.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_UpVIP(RateConfigs[RateIndex].UnlockVipLv);
                }
            }
            Main.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
        }

        /// <summary>
        /// Handler for the lock badge. Only the two locked states react beyond the click sound.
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
                default:
                    break;
            }
        }
        #endregion
        #region ##### 自动游戏
        /// <summary>
        /// Cancels the click for the recorded touch and opens the auto-play panel.
        /// </summary>
        private void OnShowAutoGameSelectView()
        {
            Stage.inst.CancelClick(touchId);
            Main.Slots_BottomMenu.Auto.selectedIndex = 1;
        }
        #endregion
        #region ##### 押分调整
        /// <summary>
        /// Steps up and wraps from the last entry to 0. The new index can be locked; SetBetState
        /// shows that.
        /// </summary>
        private void OnClickAddYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (RateIndex < RateConfigs.Count - 1)
            {
                RateIndex += 1;
            }
            else
            {
                RateIndex = 0;
            }
            SetBetState();
        }
        /// <summary>
        /// Steps down and wraps from 0 to the last entry.
        /// </summary>
        private void OnClickReduceYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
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
        /// <summary>
        /// Jumps to the highest unlocked bet. It does nothing if already there.
        /// </summary>
        private void OnClickMaxYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            int max = GetMaxUnLockIndex();
            if (RateIndex != max)
            {
                RateIndex = max;
                SetBetState();
            }
        }
        #endregion
        #region ##### 帮助
        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIGatotHelpComponent>().Show();
        }
        #endregion
        #region ##### 自动游戏停止按钮

        private void OnAutoClickStopButton()
        {
            autoGame_Info = new Slots_AutoGame();
            isAutoStart = false;
            Ai_Component.StopAi();
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }
        #endregion
        #region ##### 商城按钮

        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
        }
        #endregion
        #region ##### 自动游戏
        /// <summary>
        /// 获取已解锁的最大押分索引
        /// </summary>
        /// <returns></returns>
        private int GetMaxUnLockIndex()
        {
            int max = RateConfigs.Count - 1;
            if (VIPHelper.GetVipLv() == 0)
            {
                for (int i = max; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
                    {
                        max--;
                    }
                    else
                    {
                        if (RateConfigs[i].BindLimit <= UserInfoComponent.Instance.BindState)
                        {
                            break;
                        }
                        else
                        {
                            max--;
                        }
                    }
                }
            }
            else
            {
                for (int i = max; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
                    {
                        break;
                    }
                    else
                    {
                        max--;
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// 点击SPin的时候关闭自动游戏面板
        /// </summary>
        public void CloseAIView()
        {
            if (Main.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                Main.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }
        #endregion
        #region ##### 快速模式
        /// <summary>
        /// 打开或关闭快速模式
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
            FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
        }

        /// <summary>
        /// Sets Unity's global time scale, which also changes the delay computed in DelaySetTip.
        /// The button page follows the index.
        /// </summary>
        private void SetTimeScale()
        {
            Time.timeScale = SlotsHelperComponent.Instance.GetTimeScale()[FastIndex];
            Main.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
        }
        /// <summary>
        /// Makes the free-game counter transition follow the engine time scale, so fast mode speeds
        /// it up too.
        /// </summary>
        private void SetTransitionScale()
        {
            Main.Slots_BottomMenu.FreeGame.add.ignoreEngineTimeScale = false;
        }
        #endregion
        #region ##### 设置最大押分的提示
        private void SetMaxYaFenTip(bool isMax)
        {
            Main.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }
        #endregion
        #region ##### 打开停止按钮
        /// <summary>
        /// Free games are left alone. Otherwise it marks the wait as over and shows the unclickable
        /// stop control until the next state change.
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
        /// Most states map by their enum value to the controller page. QuickBegin shares page 0
        /// with Begin, and Auto also refreshes the auto counter.
        /// </summary>
        public void SetBeginControl(E_Slots_BeginState state)
        {
            switch (state)
            {
                case E_Slots_BeginState.Begin:
                case E_Slots_BeginState.FreeGame:
                case E_Slots_BeginState.Stop:
                case E_Slots_BeginState.StopNoClick:
                    Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
                    break;
                case E_Slots_BeginState.Auto:
                    Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
                    RefreshAutoGameInfo();
                    break;
                case E_Slots_BeginState.QuickBegin:
                    Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Only the Normal bet state starts auto play: it stores the settings, shows the Auto
        /// control and enters AutoStart_State. Other states give the same popups as a spin click.
        /// </summary>
        public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus)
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

        /// <summary>
        /// Counts down only in limited mode, e.g. 10 becomes 9. Unlimited and until-bonus modes
        /// keep their count.
        /// </summary>
        public void AutoGameBeginCallBack()
        {
            if (!autoGame_Info.UnLimit && !autoGame_Info.UnitlBonus)
            {
                autoGame_Info.Times--;
            }
            RefreshAutoGameInfo();
        }

        /// <summary>
        /// Until-bonus takes priority over unlimited. In counted mode the remaining times are
        /// shown, and the control switches to page 1 once the count reaches 0.
        /// </summary>
        public void RefreshAutoGameInfo()
        {
            if (autoGame_Info.UnitlBonus)
            {
                Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
            }
            else if (autoGame_Info.UnLimit)
            {
                Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
            }
            else
            {
                Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
                Main.Slots_BottomMenu.Btn_AutoStart.times.text = autoGame_Info.Times.ToString();
                Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = autoGame_Info.Times > 0 ? 0 : 1;
            }
        }
        #endregion
        #region ##### Dispose
        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("GatotMain");
        }

        /// <summary>
        /// The IsDisposed guard stops a second call from removing the view again. All three token
        /// sources are cancelled so pending waits for the loading indicator, tips and gold display
        /// are cancelled with them.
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
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            SlotsInfo = null;
        }
        #endregion
    }
}
