/*
 * Drives the main screen of the StarLightPrincess slot game: it builds the view, attaches the
 * child UI components and the flow state machine, wires every button, and keeps bet, balance and
 * win display in step with server results. Awake must run first, because every other member reads
 * Main and the child components it creates. The state machine and the scroll callbacks call back
 * into this class to set results, enable stopping and change the begin button. totalGold is the
 * real balance used for affordability checks, while SelfGold is only the shown value that tweens
 * toward it. Three cancellation sources guard the delayed work (loading overlay, tip text, gold
 * updates), and Dispose cancels all of them.
 */
using UnityEngine;
using ETModel;
using DG.Tweening;
using System.Collections.Generic;
using System.Threading;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Component that owns the main slot screen and forwards player input to the flow state
    /// machine.
    /// </summary>
    public class FUIStarLightPrincessMainComponent : Component
    {
        /// <summary>
        /// Set from each result in SetResult(int, ...), replacing the previous id.
        /// </summary>
        public long AwardNoticeId { get; set; }


        /// <summary>
        /// View instance built by CreateView; it is null until Awake has run, so nothing else may
        /// be called before then.
        /// </summary>
        public FUIStarLightPrincessMain Main;
        /// <summary>
        /// 流程
        /// </summary>
        public SlotsStarLightPrincessMainFSMComponent FSMComponent;
        /// <summary>
        /// Ai模式
        /// </summary>
        public AiComponent Ai_Component;
        /// <summary>
        /// 工具栏
        /// </summary>
        public FUIInGameToolComponent InGameToolComponent;
        /// <summary>
        /// Child components created in Awake on sub-views of Main; they share the view's lifetime.
        /// </summary>
        public FUIStarLightPrincess_RecordComponent RecordComponent;
        public FUIStarLightPrincess_TopInfoComponent TopInfoComponent;
        public FUIStarLightPrincess_Free_InfoComponent Free_InfoComponent;
        public FUIStarLightPrincess_ScrollComponent SlotsScrollComponent;
        public FUIStarLightPrincess_WinComponent WinComponent;
        /// <summary>
        /// 公主
        /// </summary>
        public FUIStarLightPrincess_CharacterComponent CharacterComponent;
        public FUIStarLightPrincessLightningPoolComponent LightningPoolComponent;

        /// <summary>
        /// Backing field for ScoreWin; assigning it directly skips the win text refresh done by the
        /// property.
        /// </summary>
        public long scoreWin;
        /// <summary>
        /// Every assignment refreshes the bottom-menu win text through SetWinFold, so zero or a
        /// negative value clears the text.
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

        private long yafen;
        /// <summary>
        /// Bet amount before any Cost_Rate factor; every assignment redraws the bet, buy-free and
        /// scatter-upgrade prices.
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

        private long selfGlod;
        /// <summary>
        /// Shown balance only; it may lag behind totalGold while a tween runs, and each write
        /// formats the gold text at once.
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
        /// FastIndex indexes the time-scale list used by SetTimeScale; RateIndex indexes
        /// RateConfigs and picks the bet level.
        /// </summary>
        public int FastIndex;
        public int RateIndex;

        /// <summary>
        /// Auto-play settings; they are replaced with a fresh object when auto play is stopped.
        /// </summary>
        public Slots_AutoGame autoGame_Info;
        public bool isAutoStart = false;

        /// <summary>
        /// Long press on the begin button that opens the auto-play choice panel.
        /// </summary>
        private LongPressGesture begin_LongPress;
        /// <summary>
        /// Touch id of the last begin click, kept so the long press can cancel that click.
        /// </summary>
        private int touchId;
        /// <summary>
        /// True only between a result arriving and the first stop press; OnClickStopButton clears
        /// it so one spin is stopped once.
        /// </summary>
        private bool isCanStop;
        public bool isReconnectFreeGame = false;

        /// <summary>
        /// 配置列表
        /// </summary>
        public List<StarLightPrincess_Configs> RateConfigs;

        //切换主界面取消
        private CancellationTokenSource cancellationTokenSource_Tip;
        /// <summary>
        /// Cancels the delayed loading overlay started by MsgLoading.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_Loading;
        //异常重置取消
        private CancellationTokenSource cancellationTokenSource;

        //当前压分类型
        public E_Settle_Type Settle_Type = E_Settle_Type.Normal;
        //当前这一瞬结算算类型
        public E_Settle_Type E_CurrentSettle_Type = E_Settle_Type.Normal;
        //所有滚轴结果
        public List<Slots_Item> AllResult = null;
        //当前列滚轴结果
        public List<Slots_Item> CurrentResult = null;
        //当前列滚轴结果图块id
        public List<int> CurrentAllResult = null;
        //奖励金额
        public long CurrentWinGold = 0;
        /// <summary>
        /// Last result handed to SetResult; DelaySetTip reads its Gold to decide how long to wait.
        /// </summary>
        public M_Slots_Zeus_Info SlotsInfo;

        //补间
        private Tweener ScoreTweener;
        /// <summary>
        /// Authoritative balance: AddGold and YaFenCallBack change it at once, and bet checks
        /// compare against it rather than SelfGold.
        /// </summary>
        public long totalGold;

        /// <summary>
        /// isDelayOver turns true when the short delay after disabling stop ends; isLoopIdelTip
        /// keeps the idle tip loop running.
        /// </summary>
        private bool isDelayOver = false;
        private bool isLoopIdelTip = false;

        /// <summary>
        /// Worked out by SetBetState; the begin, buy-free, upgrade and auto handlers branch on it,
        /// and its int value is also the page of the Bet_Lock state controller.
        /// </summary>
        public E_Bet_State E_Bet_State;

        /// <summary>
        /// Order matters: CreateView sets Main, the child components are created on Main's
        /// sub-views, the state machine is added with this component, and Init runs last once all
        /// are in place.
        /// </summary>
        public void Awake()
        {

            CreateView();
            autoGame_Info = new Slots_AutoGame();
            RateConfigs = StarLightPrincess_Define.GetConfigs();
            Ai_Component = Main.AddComponent<AiComponent>();
            Main.AddComponent<StarLightPrincess_AutoGameComponent>();
            //主图标
            CharacterComponent = Main.AddComponent<FUIStarLightPrincess_CharacterComponent, FUIStarLightPrincess_Character>(Main.Character);
            //主滚轴
            SlotsScrollComponent = Main.AddComponent<FUIStarLightPrincess_ScrollComponent, FUIStarLightPrincess_Scroll>(Main.MainScroll);
            //赢分
            WinComponent = Main.AddComponent<FUIStarLightPrincess_WinComponent, FUIStarLightPrincess_Win>(Main.MainWin);
            //操作记录
            RecordComponent = Main.AddComponent<FUIStarLightPrincess_RecordComponent, FUIStarLightPrincess_Record>(Main.Record);
            //顶部信息显示
            TopInfoComponent = Main.AddComponent<FUIStarLightPrincess_TopInfoComponent, FUIStarLightPrincess_TopInfo>(Main.TopInfo);
            //freegame海
            Free_InfoComponent = Main.AddComponent<FUIStarLightPrincess_Free_InfoComponent, FUIStarLightPrincess_Free_Info>(Main.FreeInfo);
            //闪电
            LightningPoolComponent = Main.AddComponent<FUIStarLightPrincessLightningPoolComponent, FUIStarLightPrincessLightningPool>(Main.LightningPool);
            //工具栏
            InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(Main.Menu);
            // Added to the scene but not stored in a field here.
            Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(Main.DropGoods);
            // The state machine is added to Game.Scene, not to Main, and receives this component
            // as its owner.
            FSMComponent = Game.Scene.AddComponent<SlotsStarLightPrincessMainFSMComponent, FUIStarLightPrincessMainComponent>(this);
            Main.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);
            Main.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
            Main.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);
            Main.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);
            Main.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton);
            //自动按钮
            Main.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton);
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton);
            Main.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);
            Main.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton);
            Main.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton);
            Main.Left_Menu.Btn_BuyFree.self.onClick.Add(OnClickBuyFreeGameButton);
            Main.Left_Menu.Btn_UpFree.self.onClick.Add(this.OnClickUp_ScatterButton);
            Main.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);
            // Fires once after the begin button is held for 0.5 seconds.
            begin_LongPress = new LongPressGesture(Main.Slots_BottomMenu.begin);
            begin_LongPress.trigger = 0.5f;
            begin_LongPress.once = true;
            begin_LongPress.onAction.Add(OnShowAutoGameSelectView);
            // Speed starts at the first time-scale entry each time the screen is built.
            FastIndex = 0;
            SetTimeScale();
            SetTransitionScale();
            Init();

            //停轮声效
            SlotsScrollComponent.ScrollSound_Finished = (index) =>
            {
                // On a quick stop every reel stops together, so the stop sound is played only for
                // the reel whose index equals EndIndex, giving one sound instead of one per reel;
                // on a normal stop every reel plays it.
                if (SlotsScrollComponent.isQuickStop)
                {
                    if (index == this.EndIndex)
                    {
                        //播放停轮声
                        MusicSoundComponent.Instance.PlaySound("sound_stpr_stop", 1f);
                    }
                }
                if (!SlotsScrollComponent.isQuickStop)
                {
                    //播放停轮声
                    MusicSoundComponent.Instance.PlaySound("sound_stpr_stop", 1f);
                }
            };
            //滚完回调
            SlotsScrollComponent.ScrollFinished = (index) =>
            {
                // Only the reel at EndIndex moves the state machine on; other reels finishing do
                // nothing here.
                if (index == this.EndIndex)
                {
                    this.FSMComponent.SetState(this.FSMComponent.ScrollFinsh_State);
                }
            };
        }
        #region 工具方法
        /// <summary>
        /// Registers the view under the name "StarLightPrincessMain", which RemoveView uses to take
        /// it down again.
        /// </summary>
        private void CreateView()
        {
            FUIComponent fui = Game.Scene.GetComponent<FUIComponent>();

            Main = FUIStarLightPrincessMain.CreateInstance();
            Main.Name = "StarLightPrincessMain";
            Main.MakeFullScreenAndCenter();
            fui.Add(Main,true);
        }
        #endregion

        #region 接口
        /// <summary>
        /// ScoreWin is zeroed before ReadyBegin so the begin tip is shown; the general cancellation
        /// source is created here, and the delayed gold updates depend on it.
        /// </summary>
        private void Init()
        {
            SetGameInfo();
            ScoreWin = 0;
            CurrentWinGold = 0;
            ReadyBegin();
            RefreshFastState();
            CharacterComponent.SetState(E_Princess_State.Idle);
            cancellationTokenSource = new CancellationTokenSource();
        }
        #endregion
        #region 回放接口
        /// <summary>
        /// 开始播放回放
        /// </summary>
        public void SetGamePlayBack(long yafen)
        {
            // Playback mode hides the side menu, tool menu, room info, balance, help and
            // fast-lock, and leaves only the speed button usable.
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
        /// 开始回放
        /// </summary>
        public void BeginGamePlayBack()
        {
            FSMComponent.SetState(FSMComponent.Start_State);
        }
        #endregion

        #region 重连
        /// <summary>
        /// 重连时初始化免费游戏状态
        /// </summary>
        /// <param name="info"></param>
        public void ReloadInit(MP2C_FreeGame_SlotsStarlightPrincess_Reconnect info)
        {
            // Restores win and bet from the reconnect message; the free-game state is set only
            // when spins were already used.
            ScoreWin = info.Gold;
            YaFen = info.Bet;
            isReconnectFreeGame = true;
            if (info.UsedCount > 0)
            {
                //重连freeGame中 设置参数
                FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
                FSMComponent.FreeGameUseNum = info.UsedCount;
                FSMComponent.FreeGameTotalRate = info.Muliper;
                Main.State.selectedIndex = 1;
                Main.Slots_BottomMenu.FreeGame.add.Play();
                // Counter shows remaining over total; for example total 10 with 3 used shows
                // "7/10", and the same remaining count goes to Free_InfoComponent.
                Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.TotalFreeGameCount);
                SetBeginControl(E_Slots_BeginState.FreeGame);
                Free_InfoComponent.Init(FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.FreeGameTotalRate);
            }
            DisableAllButton();
            SetTipText(E_Slots_TipState.Win);
            // Shows the last reel result straight away without a spin.
            SlotsScrollComponent.Reload(SlotsHelperComponent.Instance.TransfromResult(info.Result.Result));
        }

        /// <summary>
        /// Branches on UsedCount like ReloadInit: used spins resume the free game with its music,
        /// none go to the free-game intro state.
        /// </summary>
        public void Reload(MP2C_FreeGame_SlotsStarlightPrincess_Reconnect info)
        {
            //在免费游戏中则继续免费游戏，否则进入免费游戏提示
            if (info.UsedCount > 0)
            {
                //免费游戏背景
                MusicSoundComponent.Instance.PlayMusic("bg_stpr_freeGame");
                FSMComponent.SetState(FSMComponent.FreeGame_State);
            }
            else
            {
                FSMComponent.SetState(FSMComponent.FreeGameTip_State);
            }
        }
        #endregion

        #region 加载方法！  数据更新&界面刷新
        //网络等待
        public void MsgLoading()
        {
            // A new request cancels any pending one, so at most one delayed overlay is waiting at
            // a time.
            cancellationTokenSource_Loading?.Cancel();
            cancellationTokenSource_Loading = new CancellationTokenSource();
            MsgLoadingAsync(cancellationTokenSource_Loading.Token).Coroutine();
        }

        /// <summary>
        /// The waiting overlay appears only after 2000 ms, so quick replies never show it; the flag
        /// records that it was shown.
        /// </summary>
        public async ETVoid MsgLoadingAsync(CancellationToken cancellation)
        {
            await TimerComponent.Instance.WaitAsync(2000, cancellation);
            isShowMsgLoading = true;
            Game.EventSystem.Run("ShowWaitingDefault");
        }

        private bool isShowMsgLoading = false;
        /// <summary>
        /// Cancels a pending overlay and hides the waiting view only if it was actually shown, so
        /// calling it without MsgLoading has no effect.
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

        //重置压分
        public void ResetYaFen()
        {
            // Takes the bet from the current config and lights the max-bet mark when RateIndex is
            // the highest unlocked level.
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
        /// 刷新界面
        /// </summary>
        /// <param name="gold"></param>
        /// <param name="index"></param>
        public void SetInfo(long gold, int index, IList<M_Slots_Zeus_Item> result)
        {
            // Balance shown and balance held are set together so no tween is needed; SetBetState
            // then derives YaFen and the lock state from the new RateIndex.
            SelfGold = gold;
            totalGold = gold;
            RateIndex = index;
            SetBetState();
            SlotsScrollComponent.Init(SlotsHelperComponent.Instance.TransfromResult(result));
        }

        /// <summary>
        /// 收到结果
        /// </summary>
        /// <param name="state"></param>
        /// <param name="slotsInfo"></param>
        public void SetResult(int state, M_Slots_Zeus_Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
        {
            // The overlay is hidden on every result; in free games the stop button is not
            // re-enabled.
            HideMsgLoading();
            if (!isFreeGame)
            {
                SetCanStop(true);
            }
            AwardNoticeId = awardNoticeId;
            SetResult(slotsInfo);
        }
        /// <summary>
        /// Converts the result in three steps (all reels, the current list, its tile ids); the
        /// princess switches to her multiple idle pose when the current ids hold any multiple, and
        /// then the reel spin starts.
        /// </summary>
        public void SetResult(M_Slots_Zeus_Info slots_Zeus_Info)
        {
            //赋值
            this.SlotsInfo = slots_Zeus_Info;
            //所有滚轴结果转换
            AllResult = SlotsHelperComponent.Instance.TransfromResult(SlotsInfo.Result);
            //当前滚轴结果转换
            CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(AllResult);
            //当前滚轴结果id
            CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(CurrentResult);
            if (SlotsHelperComponent.Instance.GetCurrentMultipleCount(CurrentAllResult) > 0)
            {
                this.CharacterComponent.SetState(E_Princess_State.Idle_Multiple);
            }
            SlotsScrollComponent.Start(AllResult).Coroutine();
        }

        /// <summary>
        ///摇晃回调
        /// </summary>
        public void PlayShake()
        {
            Main.shake.Play();
        }

        /// <summary>
        /// 刷新快速按钮状态
        /// </summary>
        public void RefreshFastState()
        {
            // Fast speed unlocks on any VIP level or on reaching the level needed for the speed-up
            // function; otherwise only the locked button shows.
            if(VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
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
        /// Checks VIP alone, then rechecks the bet state because VIP level changes which bet levels
        /// are unlocked.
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
        /// Checks the player level alone; the bet state is not touched here.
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
        /// Bind state affects bet unlocking for players without VIP, so the bet state is
        /// recomputed.
        /// </summary>
        public void BindSuccess()
        {
            SetBetState();
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// 准备开始
        /// </summary>
        public void ReadyBegin()
        {
            // The begin tip is set only when there is no win to show, so a win amount stays on
            // screen until the next spin.
            SetBeginControl(E_Slots_BeginState.Begin);
            if (ScoreWin == 0)
            {
                SetTipText(E_Slots_TipState.Begin);
            }
            OpenAllButton();
        }
        /// <summary>
        /// After 200 ms any running gold tween is forced to its end and the shown balance snaps to
        /// totalGold.
        /// </summary>
        private async ETVoid _YaFenCallBack()
        {
            await TimerComponent.Instance.WaitAsync(200, cancellationTokenSource.Token);
            ScoreTweener?.Kill(true);
            SelfGold = totalGold;
        }

        /// <summary>
        /// 压分规则改变回调
        /// </summary>
        /// <param name="rate"></param>
        public void YaFenCallBack(long rate)
        {
            // rate is a percentage of the bet: YaFen 1000 at rate 125 takes 1000*125/100 = 1250
            // from totalGold; integer division drops fractions, so YaFen 3 at rate 125 takes 3.
            long yafenGold = (long)(YaFen * rate / 100);
            totalGold -= yafenGold;
            _YaFenCallBack().Coroutine();
        }

        /// <summary>
        /// After 100 ms any running tween is completed, then SelfGold counts up by gold over 0.5
        /// seconds at linear speed; the completion handler sets it to totalGold, so the shown value
        /// always ends on the real balance.
        /// </summary>
        private async ETVoid _AddGold(long gold)
        {
            await TimerComponent.Instance.WaitAsync(100, cancellationTokenSource.Token);

            ScoreTweener?.Kill(true);
            double score = SelfGold;
            double AfterScore = score + gold;
            ScoreTweener = DOTween.To(() => score, (value) =>
            {
                SelfGold = (long)value;

            }, AfterScore, 0.5f).SetEase(Ease.Linear);
            ScoreTweener.onComplete = () =>
            {
                SelfGold = totalGold;
            };
        }

        /// <summary>
        /// 玩家加分方法
        /// </summary>
        /// <param name="gold"></param>
        public void AddGold(long gold)
        {
            // totalGold changes at once, so SetBetState below already sees the new balance while
            // the display is still counting.
            totalGold += gold;

            _AddGold(gold).Coroutine();
            SetBetState();
        }

        /// <summary>
        /// Locks bet and buy controls; the begin and stop buttons are handled through
        /// SetBeginControl instead.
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
        /// Buy-free is re-enabled only while the scatter upgrade is off (page 0), as the two modes
        /// exclude each other.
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

        //设置左上桌号
        private void SetGameInfo()
        {
            // Shows the current table name from RoomTableComponent with a "NO:" prefix.
            Main.RoomInfo.roomIdText.text = "NO:"+ Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        /// <summary>
        /// 切换提示文本方法
        /// </summary>
        /// <param name="state"></param>
        public void SetTipText(E_Slots_TipState state)
        {
            // Each state cancels the previous tip token first, so an older idle loop or delayed
            // scroll tip cannot overwrite the new text.
            switch (state)
            {
                case E_Slots_TipState.Begin:
                    Main.Slots_BottomMenu.TipText.visible = true;
                    Main.Slots_BottomMenu.WinText.visible = false;
                    Main.Slots_BottomMenu.winTip.visible = false;
                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    // Cancel runs before isLoopIdelTip is set to true: the old token's callback
                    // clears the flag, and setting it afterwards keeps the new loop alive.
                    cancellationTokenSource_Tip?.Cancel();
                    cancellationTokenSource_Tip = new CancellationTokenSource();
                    isLoopIdelTip = true;
                    BeginLoopIdelTip(0, cancellationTokenSource_Tip.Token).Coroutine();
                    break;
                case E_Slots_TipState.Scroll:
                    isLoopIdelTip = false;
                    cancellationTokenSource_Tip?.Cancel();
                    cancellationTokenSource_Tip = new CancellationTokenSource();
                    // The scroll tip is shown after a delay so a win display is not cut short the
                    // moment reels spin.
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
        /// With a win the wait is the larger of 500/timeScale and 250 ms: at scale 1 it waits 500
        /// ms, at 2 it waits 250 ms, at 4 the 125 ms result is raised to 250 ms; without a win it
        /// does not wait.
        /// </summary>
        private async ETVoid DelaySetTip(CancellationToken cancellationToken)
        {
            //停轮到赢钱音效差距时间不能大于0.3秒
            long times = 0;
            if (SlotsInfo != null && SlotsInfo.Gold > 0)
            {
                times = (long)((500f / Time.timeScale) > 250f ? (500f / Time.timeScale) : 250f);
            }
            await TimerComponent.Instance.WaitAsync(times, cancellationToken);
            Main.Slots_BottomMenu.TipText.visible = true;
            Main.Slots_BottomMenu.WinText.visible = false;
            Main.Slots_BottomMenu.winTip.visible = false;
            Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
        }

        /// <summary>
        /// Swaps between idle tips 0 and 1 every 4 seconds; starting at 0, tip 1 is the first one
        /// shown after the wait. Cancelling the token clears isLoopIdelTip, which ends the loop.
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
                //等待4秒钟 自动切换下一个tip
                await TimerComponent.Instance.WaitAsync(4000, cancellationToken);

                // The flag is checked again after the wait because the tip state may have changed
                // during the 4 seconds.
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

        /// <summary>
        /// 设置赢分
        /// </summary>
        private void SetWinFold()
        {
            //获取当前游戏赢分
            if (scoreWin > 0)
            {
                // Positive wins are formatted as gold; zero or negative clears the text.
                GoldHelper.SetGold(Main.Slots_BottomMenu.WinText, scoreWin);
            }
            else
            {
                Main.Slots_BottomMenu.WinText.text = "";
            }
        }

        /// <summary>
        /// Cost_Rate is the percentage of YaFen charged per spin: 100 normally, BuyFree_Rate while
        /// buying free games, Up_Scatter_Rate while the scatter upgrade is on. With YaFen 1000
        /// those cost 1000, 100000 and 1250.
        /// </summary>
        public long Cost_Rate = 100;
        public long BuyFree_Rate = 10000;
        public long Up_Scatter_Rate = 125;
        /// <summary>
        /// Reel index that the scroll callbacks compare against for the stop sound and the finished
        /// state.
        /// </summary>
        public int EndIndex = 5;
        /// <summary>
        /// 刷新压分文字
        /// </summary>
        private void SetYaFenText()
        {
            // Bet text shows the real cost with Cost_Rate applied; buy-free and upgrade prices are
            // shown abbreviated.
            GoldHelper.SetGold(Main.Slots_BottomMenu.YaFenText, YaFen * Cost_Rate / 100);
            Main.Left_Menu.Btn_BuyFree.gold.text = GoldHelper.ToAbbreviationNumber(YaFen * BuyFree_Rate / 100, true);
            Main.Left_Menu.Btn_UpFree.gold.text = GoldHelper.ToAbbreviationNumber(YaFen * Up_Scatter_Rate / 100, true);
        }

        /// <summary>
        /// 停止滚轴
        /// </summary>
        private void OnClickStopButton()
        {
            // Stops the reels at once, clears isCanStop so further presses do nothing, and puts
            // the button into its no-click state.
            if (isCanStop)
            {
                SlotsScrollComponent.StopImmediately().Coroutine();
                isCanStop = false;
                OpenStop();
            }
        }

        private void OnClickBeginButton(EventContext context)
        {
            // Ignored when the "Slots_Spin" lock cannot be entered or the state machine is already
            // running a state; the same two checks guard every bet and buy handler.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }

            CloseAIView();
            // Saved so a following long press can cancel this click.
            touchId = context.inputEvent.touchId;

            // Only Normal starts a spin; the locked states show the gift bag (and the bind award
            // when binding is needed), and lack of gold shows the gift bag with a flag telling
            // whether totalGold is under the relief limit.
            switch(E_Bet_State)
            {
                case E_Bet_State.Normal:
                    FSMComponent.SetState(FSMComponent.Start_State);
                    break;
                case E_Bet_State.LockWithVip:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    break;
                case E_Bet_State.LockWithVipAndBind:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    Game.EventSystem.Run("ShowView_BindAward");
                    break;
                case E_Bet_State.GoldNoEnough:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
                    break;
            }

            
        }

        /// <summary>
        /// Opens the confirm dialog with the price YaFen*BuyFree_Rate/100; BuyFree runs only after
        /// confirmation.
        /// </summary>
        private void OnClickBuyFreeGameButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIStarLightPrincess_BuyFree_DialogComponent>().ShowView(() =>
            {
                this.BuyFree();
            }, YaFen * BuyFree_Rate / 100);
        }
        /// <summary>
        /// Page 1 marks the buy-free button as in use, page 0 as idle.
        /// </summary>
        public void SetBuyFreeState(bool isInBuyFree)
        {
            Main.Left_Menu.Btn_BuyFree.state.selectedIndex = isInBuyFree ? 1 : 0;
        }

        /// <summary>
        /// In the Normal state the buy price is checked again, because E_Bet_State was worked out
        /// at the normal spin cost, not the buy-free cost.
        /// </summary>
        private void BuyFree()
        {
            switch (this.E_Bet_State)
            {
                case E_Bet_State.Normal:
                    if (totalGold < YaFen * BuyFree_Rate / 100)
                    {
                        Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
                        return;
                    }
                    // Cost_Rate and Settle_Type are switched to buy-free only while
                    // SetState(Start_State) runs and are restored right after, so the start state
                    // must read them during that call.
                    this.CloseUp_Scatter();
                    Cost_Rate = BuyFree_Rate;
                    this.Settle_Type = E_Settle_Type.FreeGame;
                    this.SetBuyFreeState(true);
                    FSMComponent.SetState(FSMComponent.Start_State);
                    Cost_Rate = 100;
                    this.Settle_Type = E_Settle_Type.Normal;
                    break;
                case E_Bet_State.LockWithVip:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    break;
                case E_Bet_State.LockWithVipAndBind:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    Game.EventSystem.Run("ShowView_BindAward");
                    break;
                case E_Bet_State.GoldNoEnough:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
                    break;
            }
            
        }


        /// <summary>
        /// Does nothing unless the scatter upgrade is on; otherwise it puts the normal cost and
        /// settle type back and re-enables buy-free.
        /// </summary>
        private void CloseUp_Scatter()
        {
            if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 1)
            {
                Cost_Rate = 100;
                SetYaFenText();
                this.Settle_Type = E_Settle_Type.Normal;
                Main.Left_Menu.Btn_BuyFree.self.enabled = true;
                Main.Left_Menu.Btn_UpFree.State.selectedIndex = 0;
            }
        }

        /// <summary>
        /// 设置按钮是否可以被点击
        /// </summary>
        /// <param name="isCanStop"></param>
        public void SetCanStop(bool isCanStop)
        {
            // Disabling shows the no-click begin button and starts a 50 ms delay; enabling
            // switches to the stop or auto button only if that delay has already ended, otherwise
            // DelayOpenStop does it when it ends.
            this.isCanStop = isCanStop;
            if (!isCanStop)
            {
                this.isDelayOver = false;
                SetBeginControl(E_Slots_BeginState.StopNoClick);
                DelayOpenStop(50).Coroutine();
            }
            else
            {
                if (isDelayOver)
                {
                    if (this.isAutoStart)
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
        /// Once the wait ends the delay counts as over; the button changes only if a result already
        /// allowed stopping, showing the auto page during auto play and the stop page otherwise.
        /// </summary>
        public async ETVoid DelayOpenStop(long times)
        {
            await SlotsHelper.WaitUntilCancel(times);
            isDelayOver = true;
            if (isCanStop)
            {
                if (this.isAutoStart)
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
        /// Switches on the scatter upgrade: buy-free is disabled, the cost rate and settle type
        /// change, and the prices are redrawn.
        /// </summary>
        private void OpenUp_Scatte()
        {
            Main.Left_Menu.Btn_BuyFree.self.enabled = false;
            Cost_Rate = Up_Scatter_Rate;
            SetYaFenText();
            this.Settle_Type = E_Settle_Type.Up_Scatter;
            Main.Left_Menu.Btn_UpFree.State.selectedIndex = 1;
        }
        /// <summary>
        /// Hides any open buy-free dialog, toggles the upgrade, then rechecks the bet state because
        /// the cost rate changed.
        /// </summary>
        private void OnClickUp_ScatterButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }

            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIStarLightPrincess_BuyFree_DialogComponent>().Hide();
            if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 1)
            {
                this.CloseUp_Scatter();
            }
            else
            {
                this.OpenUp_Scatte();
            }
            SetBetState();
        }

        //设置当前档位状态
        public void SetBetState()
        {
            // Within the unlocked range the state depends on whether totalGold covers
            // YaFen*Cost_Rate/100; for example YaFen 1000 with the upgrade on needs 1250. Above
            // that range the level is locked, needing bind as well when the config has a
            // BindLimit, or VIP only.
            YaFen = RateConfigs[RateIndex].rate;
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
                    Main.Slots_BottomMenu.Bet_Lock.Tip.text =  TipLanguageId.Slots_UnLockBet_UpVIP(RateConfigs[RateIndex].UnlockVipLv);
                }
            }
            // Enum values double as controller pages, so the enum order must match the Bet_Lock
            // pages.
            Main.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
        }

        /// <summary>
        /// Responds only to the two locked states; other states just play the click sound.
        /// </summary>
        private void OnClickUpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            switch (E_Bet_State)
            {
                case E_Bet_State.LockWithVip:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    break;
                case E_Bet_State.LockWithVipAndBind:
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    Game.EventSystem.Run("ShowView_BindAward");
                    break;
            }
        }

        /// <summary>
        /// Cancels the pending click for the same touch so releasing the long press does not also
        /// start a spin, then opens the auto panel.
        /// </summary>
        private void OnShowAutoGameSelectView()
        {
            Stage.inst.CancelClick(touchId);
            Main.Slots_BottomMenu.Auto.selectedIndex = 1;
        }

        private void OnClickAddYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }

            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Stepping past the last level wraps to 0; locked levels can be reached and are marked
            // by SetBetState.
            if (RateIndex < RateConfigs.Count -1)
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
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }

            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Stepping below 0 wraps to the last level.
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
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100))
            {
                return;
            }
            if (FSMComponent.isRunState)
            {
                return;
            }

            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Jumps to the highest unlocked level; nothing is recomputed if already there.
            if(RateIndex != GetMaxUnLockIndex())
            {
                RateIndex = GetMaxUnLockIndex();
                SetBetState();
            }
            
        }

        /// <summary>
        /// 点击帮助按钮回调
        /// </summary>
        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIStarLightPrincessHelpComponent>().Show();
        }


        #region auto
        /// <summary>
        /// 关闭自动游戏
        /// </summary>
        private void OnAutoClickStopButton()
        {
            // Drops all auto settings by replacing the object, stops the AI and leaves the begin
            // button in its no-click state.
            autoGame_Info = new Slots_AutoGame();
            isAutoStart = false;
            Ai_Component.StopAi();
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }
        #endregion

        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");   
        }

        /// <summary>
        /// Walks down from the top level and stops at the first usable one; index 0 is never tested
        /// and is the lowest result. Without VIP a level needs UnlockVipLv at or below the VIP
        /// level and BindLimit at or below the bind state; with VIP only UnlockVipLv is checked.
        /// Example: UnlockVipLv 0,0,1,1,2 at VIP 1 skips index 4 and returns 3.
        /// </summary>
        private int GetMaxUnLockIndex()
        {
            int maxIndex = RateConfigs.Count - 1;
            if (VIPHelper.GetVipLv() == 0)
            {
                for (int i = maxIndex; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
                    {
                        maxIndex--;
                    }
                    else
                    {
                        if (RateConfigs[i].BindLimit <= UserInfoComponent.Instance.BindState)
                        {
                            break;
                        }
                        else
                        {
                            maxIndex--;
                        }
                    }
                }
            }
            else
            {
                for (int i = maxIndex; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
                    {
                        break;
                    }
                    else
                    {
                        maxIndex--;
                    }
                }
            }
            return maxIndex;
        }

        private void OnClickFastButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Steps through the speed list and wraps: with three entries the index goes 0, 1, 2,
            // 0.
            FastIndex = (FastIndex + 1) == SlotsHelper.GetTimeScale().Count ? 0 : ++FastIndex;
            SetTimeScale();
        }

        private void OnClickFastLockButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
        }

        /// <summary>
        /// 刷新时间尺度
        /// </summary>
        private void SetTimeScale()
        {
            // Sets Unity's global time scale, so every time-scaled timer and animation speeds up,
            // and DelaySetTip's wait shrinks with it.
            Time.timeScale = SlotsHelperComponent.Instance.GetTimeScale()[FastIndex];
            Main.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
        }

        /// <summary>
        /// 设置时间速度影响
        /// </summary>
        private void SetTransitionScale()
        {
            // Makes the free-game add transition follow the engine time scale, so it plays at the
            // chosen speed.
            Main.Slots_BottomMenu.FreeGame.add.ignoreEngineTimeScale = false;
        }
        private void SetMaxYaFenTip(bool isMax)
        {
            // Page 1 marks the max-bet button as at maximum.
            Main.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }

        /// <summary>
        /// 外部流程调用
        /// </summary>
        public void OpenStop()
        {
            // Outside free games it marks the delay as over and shows the no-click begin button;
            // in free games it does nothing.
            if (!FSMComponent.IsInFreeGame)
            {
                isDelayOver = true;
                SetBeginControl(E_Slots_BeginState.StopNoClick);
            }
        }
        #endregion

        #region 按钮类
        /// <summary>
        /// 设置开始按钮状态
        /// </summary>
        /// <param name="state"></param>
        public void SetBeginControl(E_Slots_BeginState state)
        {
            // The enum value is used as the controller page for the plain states; QuickBegin
            // reuses page 0, and Auto also refreshes the auto counter.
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
        /// 设置自动游戏参数
        /// </summary>
        public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus)
        {
            // Only the Normal state stores the settings and starts auto play; the locked and
            // low-gold states show the same prompts as the begin button.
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
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    break;
                case E_Bet_State.LockWithVipAndBind:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
                    Game.EventSystem.Run("ShowView_BindAward");
                    break;
                case E_Bet_State.GoldNoEnough:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
                    break;
            }
        }

        public void AutoGameBeginCallBack()
        {
            // Only a fixed number of rounds counts down; unlimited and until-bonus modes keep
            // Times unchanged.
            if(!autoGame_Info.UnLimit && !autoGame_Info.UnitlBonus)
            {
                autoGame_Info.Times--;
            }
            RefreshAutoGameInfo();
        }
        /// <summary>
        /// 刷新按钮状态
        /// </summary>
        public void RefreshAutoGameInfo()
        {
            // Until-bonus takes priority over unlimited; for a fixed count the remaining number is
            // shown, and the auto page switches to 1 once it reaches zero or below.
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
                    Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = autoGame_Info.Times > 0 ? 0 : 1;
                }
            }
        }

        //关闭自动游戏选择面板
        public void CloseAIView()
        {
            // Closes the auto choice panel only if it is open.
            if(Main.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                Main.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }

        private void RemoveView()
        {
            // Uses the same name that CreateView gave the view.
            Game.Scene.GetComponent<FUIComponent>().Remove("StarLightPrincessMain");
        }

        /// <summary>
        /// The IsDisposed guard makes repeated calls harmless; after removing the view, all three
        /// cancellation sources are cancelled and cleared so pending waits stop.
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
        }
        #endregion
    }
}
