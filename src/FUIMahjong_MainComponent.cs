/*
 * Drives the main screen of a mahjong-themed slot game. It builds the view, attaches the scroll,
 * win, top, tool, drop and state-machine components, and routes every bottom-menu button either
 * into the state machine or into gift, bind and shop popups depending on the current bet state.
 * Server results reach the reels through SetResult. Reel callbacks then move the state machine to
 * its scroll-finished state. Gold is kept twice: totalGold is the real balance, while SelfGold is
 * the animated label value that later snaps back to totalGold. The bet index, VIP level and bind
 * state together decide YaFen and whether a spin is allowed.
 */
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    public class FUIMahjong_MainComponent : Component
    {
        /// <summary>
        /// Root view created in CreateView; every other member reads its children, so it must exist
        /// before anything else in Awake runs.
        /// </summary>
        public FUIMahjong_Main Main;

        /// <summary>
        /// Spin-flow state machine. Buttons and reconnect paths only call SetState on it, and it
        /// receives this component in Awake.
        /// </summary>
        public SlotsMahjongMainFSMComponent FSMComponent;

        public AiComponent Ai_Component;

        public FUIInGameToolComponent InGameToolComponent;

        public FUIMahjong_TopComponent TopComponent;

        public FUIMahjong_WinComponent WinComponent;

        public FUIMahjong_ScrollComponent SlotsScrollComponent;

        /// <summary>
        /// Percent multiplier on YaFen for the shown and charged stake: 100 means 1x. BuyFree
        /// raises it only for the duration of one SetState call.
        /// </summary>
        public long Cost_Rate = 100; //选中倍率

        /// <summary>
        /// Percent multiplier for buying the free game: with YaFen 200, the price is 200 * 5000 /
        /// 100 = 10000.
        /// </summary>
        public long BuyFree_Rate = 5000;//直接买入倍率

        public long Up_Scatter_Rate = 125; //上倍倍率

        //当前彩金信息
        public long AwardNoticeId { get; set; } = 0;

        //金币赢取
        public long scoreWin = 0;

        /// <summary>
        /// Setting this also refreshes the win label through SetWinFold, so assign the property
        /// rather than scoreWin when the label must follow.
        /// </summary>
        public long ScoreWin
        {
            get
            {
                return scoreWin;
            }
            set
            {
                scoreWin = value; SetWinFold();
            }
        }

        //压分
        private long yafen = 0;
        /// <summary>
        /// Setting this rewrites both the stake label and the buy-free price label through
        /// SetYaFenText.
        /// </summary>
        public long YaFen
        {
            get { return yafen; }
            set { yafen = value; SetYaFenText(); }
        }

        //自身金币
        private long selfGlod = 0;
        /// <summary>
        /// Only the displayed gold. The setter writes the gold label on every assignment, including
        /// each frame of the add-gold tween.
        /// </summary>
        public long SelfGold
        {
            get { return selfGlod; }
            set
            {
                selfGlod = value;
                GoldHelper.SetGold(Main.GoldAndShop.goldNumText, value);
            }
        }
        /// <summary>
        /// Reel index whose stop callback ends a spin and triggers the quick-stop sound; reels are
        /// compared against it by equality.
        /// </summary>
        public int EndIndex = 4;

        //当前速度
        public int FastIndex = 0;

        //下注比例
        public int RateIndex = 0;

        //自动游戏信息
        public Slots_AutoGame autoGame_Info;

        /// <summary>
        /// Chooses between the Auto and Stop button pages once a stop becomes allowed, in
        /// SetCanStop and DelayOpenStop.
        /// </summary>
        public bool isAutoStart = false;

        /// <summary>
        /// Long press on the begin button that opens the auto-game picker instead of spinning.
        /// </summary>
        private FairyGUI.LongPressGesture begin_LongPress;

        /// <summary>
        /// Touch that pressed the begin button, kept so the long press can cancel that touch's
        /// click.
        /// </summary>
        private int touchId;

        /// <summary>
        /// True while the current spin may be stopped early; it is set by SetCanStop and cleared by
        /// the stop button.
        /// </summary>
        private bool isCanStop = false;

        /// <summary>
        /// 重连免费游戏
        /// </summary>
        public bool isReconnectFreeGame = false;

        //倍率列表
        public List<Mahjong_Configs> RateConfigs;

        /// <summary>
        /// Controls the idle-tip rotation and the delayed scroll tip. Each tip change cancels it
        /// and replaces it.
        /// </summary>
        private System.Threading.CancellationTokenSource cancellationTokenSource_Tip;

        /// <summary>
        /// Token for the delayed gold-label updates. It is created in Init and cancelled in
        /// Dispose.
        /// </summary>
        private System.Threading.CancellationTokenSource cancellationTokenSource;

        public E_Settle_Type Settle_Type = E_Settle_Type.Normal;


        public E_Settle_Type E_CurrentSettle_Type = E_Settle_Type.Normal;

        /// <summary>
        /// Full server result converted by SlotsHelperComponent; it is what the reels scroll to.
        /// </summary>
        public List<Slots_Item> AllResult;

        /// <summary>
        /// Subset of AllResult picked by Slots_Mahjong_Helper.GetCurrentList; PlayScatterSound
        /// counts over it.
        /// </summary>
        public List<Slots_Item> CurrentResult;

        public M_Slots_Zeus_Info SlotsInfo;

        /// <summary>
        /// Running gold-label tween. Each new gold change completes it first, so two tweens never
        /// drive SelfGold together.
        /// </summary>
        private Tweener ScoreTweener;

        /// <summary>
        /// Actual balance used for bet checks. It changes at once on deductions and awards, while
        /// SelfGold follows after a delay or tween.
        /// </summary>
        public long totalGold = 0;

        /// <summary>
        /// Set once the short delay after a spin start has elapsed. Until then SetCanStop(true)
        /// leaves the begin button on StopNoClick.
        /// </summary>
        private bool isDelayOver = false;

        /// <summary>
        /// Loop flag for BeginLoopIdelTip. It is cleared by non-idle tips and by cancellation of
        /// the tip token.
        /// </summary>
        private bool isLoopIdelTip;

        /// <summary>
        /// Result of the last SetBetState. Begin, buy-free and auto-start all branch on it, and its
        /// integer value also selects the Bet_Lock page.
        /// </summary>
        public E_Bet_State E_Bet_State;

        public long CurrentWinGold;

        /// <summary>
        /// CreateView must run first because the components and handlers below read Main's
        /// children. The state machine is added after the scroll and win components, and Init runs
        /// only after the time scale is applied.
        /// </summary>
        public void Awake()
        {
            CreateView();

            autoGame_Info = new Slots_AutoGame();

            RateConfigs = Mahjong_Define.GetConfigs();

            #region 组件和数据初始化

            Ai_Component = Main.AddComponent<AiComponent>();
            Main.AddComponent<Mahjong_AutoGameComponent>();

            // Scroll component gets both the sham and the real reel views; the callbacks assigned
            // at the end of Awake hook into it.
            SlotsScrollComponent = Main.AddComponent<FUIMahjong_ScrollComponent, FUIMahjong_Sham_Scroll, FUIMahjong_Reel_Scroll>(Main.MainScroll_Sham, Main.MainScroll_Reel);
            WinComponent = Main.AddComponent<FUIMahjong_WinComponent, FUIMahjong_Win>(Main.MainWin);

            //初始化奖池
            TopComponent = Main.AddComponent<FUIMahjong_TopComponent, FUIMahjong_Top>(Main.Top);

            // Tool, drop and state-machine components are added to the scene rather than to Main,
            // so they are looked up through Game.Scene.
            InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(Main.Menu);
            //初始化掉落
            Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(Main.DropGoods);

            //初始化流程状态机
            FSMComponent = Game.Scene.AddComponent<SlotsMahjongMainFSMComponent, FUIMahjong_MainComponent>(this);

            #endregion

            #region 按钮事件

            Main.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);

            //开始按钮
            Main.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);

            //加压分
            Main.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);

            //减压分
            Main.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);

            //帮助按钮
            Main.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton);

            //自动模式
            Main.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton);

            //一键最大
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton);

            //商店
            Main.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);

            //速度
            Main.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton);

            //速度锁定
            Main.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton);

            //购买免费游戏
            Main.Btn_BuyFree.self.onClick.Add(OnClickBuyFreeGameButton);

            //上标
            Main.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);

            // A press held 0.5 s fires OnShowAutoGameSelectView once per press; OnClickBeginButton
            // records the touch id that this handler cancels.
            begin_LongPress = new FairyGUI.LongPressGesture(Main.Slots_BottomMenu.begin);
            begin_LongPress.trigger = 0.5f;
            begin_LongPress.once = true;
            begin_LongPress.onAction.Add(OnShowAutoGameSelectView);
            #endregion

            // FastIndex is reset to 0 before SetTimeScale, so every session starts at the first
            // speed in the list.
            FastIndex = 0;

            SetTransitionScale();

            SetTimeScale();

            Init();


            // During a quick stop, only the reel at EndIndex plays the quick-stop sound; otherwise
            // every reel stop plays the normal stop sound.
            SlotsScrollComponent.ScrollSound_Finished = (index) =>
            {
                if (SlotsScrollComponent.isQuickStop && index == EndIndex)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_quickStop");
                    return;
                }
                if (!SlotsScrollComponent.isQuickStop)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_item_stop");
                }
            };


            // Only the reel at EndIndex advances the state machine, so the scroll-finished state
            // is entered once per spin.
            SlotsScrollComponent.ScrollFinished = (index) =>
            {
                if (index == EndIndex)
                {
                    FSMComponent.SetState(FSMComponent.ScrollFinsh_State);
                }
            };

            // Fill callbacks fire per reel; only index 0 starts the drop sound, so it plays once
            // per fill.
            SlotsScrollComponent.ScrollFill_Finished = (index) =>
             {
                 if (index == 0)
                 {
                     PlayFillSound().Coroutine();
                 }
             };
        }


        /// <summary>
        /// Plays the drop sound twice, 100 ms apart, without blocking the caller.
        /// </summary>
        private async ETVoid PlayFillSound()
        {
            MusicSoundComponent.Instance.PlaySound("sound_mahjong_drop");
            await SlotsHelper.WaitUntilCancel(100);
            MusicSoundComponent.Instance.PlaySound("sound_mahjong_drop");

        }
        #region 视图相关

        /// <summary>
        /// Registers the view under the name "Mahjong_Main"; RemoveView removes it by the same
        /// string.
        /// </summary>
        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIMahjong_Main.CreateInstance();
            Main.Name = "Mahjong_Main";
            Main.MakeFullScreenAndCenter();
            fuiComponent.Add(Main, true);
        }

        #endregion



        #region 初始化游戏数据

        //重置游戏内数据
        private void Init()
        {
            SetGameInfo();

            ScoreWin = 0;

            CurrentWinGold = 0;

            ReadyBegin();

            RefreshFastState();

            cancellationTokenSource = new System.Threading.CancellationTokenSource();
        }

        //设置回放内信息
        public void SetGamePlayBack(long yafen)
        {
            DisableAllButton();
            YaFen = yafen;
            Main.Menu.Visible = false;
            Main.RoomInfo.Visible = false;
            Main.GoldAndShop.Visible = false;
            Main.Btn_BuyFree.Visible = false;
            Main.Slots_BottomMenu.Btn_Help.visible = false;
            Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
            Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
            Main.Slots_BottomMenu.Btn_fast.Visible = true;
        }

        /// <summary>
        /// Replays by entering the start state directly, skipping the bet checks made by
        /// OnClickBeginButton.
        /// </summary>
        public void BeginGamePlayBack()
        {
            FSMComponent.SetState(FSMComponent.Start_State);
        }

        //重连初始化
        public void ReloadInit(MP2C_FreeGame_SlotsMahjongWins_Reconnect info)
        {
            ScoreWin = info.Gold;

            YaFen = info.Bet;
            isReconnectFreeGame = true;
            Main.State.selectedIndex = 1;
            //断线时免费游戏
            if (info.UsedCount > 0)
            {
                //重新设置总免费游戏局数
                FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;

                //更新剩余免费游戏局数
                FSMComponent.FreeGameUseNum = info.UsedCount;

                //播放免费游戏标志
                Main.Slots_BottomMenu.FreeGame.add.Play();
                Main.Slots_BottomMenu.FreeGame.self.text = $"{FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum}/{FSMComponent.TotalFreeGameCount}";

                //重置免费游戏按钮
                SetBeginControl(E_Slots_BeginState.FreeGame);
            }

            // Bet buttons stay locked whatever the branch, because the reconnected round must
            // finish first.
            DisableAllButton();

            SetTipText(E_Slots_TipState.Win);

            SlotsScrollComponent.Reload(SlotsHelperComponent.Instance.TransfromResult(info.Result.Result));
        }

        //重连加载
        public void Reload(MP2C_FreeGame_SlotsMahjongWins_Reconnect info)
        {
            //断线时免费游戏
            if (info.UsedCount > 0)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_mahjong_free_game");

                FSMComponent.SetState(FSMComponent.FreeGame_State);
            }
            else
            {
                //正常老虎机结算流程
                FSMComponent.ScatterCount = Slots_Mahjong_Helper.GetScatterCount(SlotsHelperComponent.Instance.TransfromResult(info.Result.Result));

                FSMComponent.SetState(FSMComponent.FreeGameTip_State);
            }
        }

        // Normal Game 初始化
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
        /// Sets label and real balance to the same server value, then derives the bet state before
        /// the reels take the initial layout.
        /// </summary>
        public void SetInfo(long gold, int index, IList<M_Slots_Zeus_Item> result)
        {
            SelfGold = gold;

            totalGold = gold;

            RateIndex = index;

            SetBetState();

            SlotsScrollComponent.Init(SlotsHelperComponent.Instance.TransfromResult(result));
        }
        #endregion


        #region 设置展示数据

        /// <summary>
        /// 服务器返回本次老虎机结果
        /// </summary>
        public void SetResult(int state, M_Slots_Zeus_Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
        {
            AwardNoticeId = awardNoticeId;

            SetResult(slotsInfo);

            if (!isFreeGame)
            {
                SetCanStop(true);
            }
        }

        /// <summary>
        /// CurrentResult is derived before the reel coroutine starts, so a stop pressed during the
        /// scroll can count scatters over it.
        /// </summary>
        public void SetResult(M_Slots_Zeus_Info slots_Zeus_Info)
        {
            SlotsInfo = slots_Zeus_Info;

            AllResult = SlotsHelperComponent.Instance.TransfromResult(SlotsInfo.Result);

            CurrentResult = Slots_Mahjong_Helper.GetCurrentList(AllResult);

            SlotsScrollComponent.Start(AllResult).Coroutine();

        }

        #endregion

        #region VIP 和 等级播放

        //展示 VIP 速度解锁
        public void RefreshFastState()
        {
            //vip期间可以调速
            if (VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
            {
                Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
                Main.Slots_BottomMenu.Btn_fast.Visible = true;
                return;
            }
            Main.Slots_BottomMenu.Btn_fast.Visible = false;
            Main.Slots_BottomMenu.Btn_fast_lock.Visible = true;
        }


        /// <summary>
        /// Unlocks speed only when VIP is now above 0. It never re-locks, and it rechecks the bet
        /// state because VIP changes which rates are unlocked.
        /// </summary>
        public void Vip_Up()
        {
            //vip期间可以调速
            if (VIPHelper.GetVipLv() > 0)
            {
                Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
                Main.Slots_BottomMenu.Btn_fast.Visible = true;
            }
            SetBetState();
        }

        /// <summary>
        /// Level-up counterpart of Vip_Up for the speed button only; the bet state is left
        /// untouched.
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
        #endregion

        #region 更新状态

        //绑定成功
        public void BindSuccess()
        {
            SetBetState();
        }

        //初始化 开始状态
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
        /// Waits 200 ms, completes any running gold tween, then snaps the label to the
        /// already-deducted balance.
        /// </summary>
        private async ETVoid _YaFenCallBack()
        {
            await ETModel.TimerComponent.Instance.WaitAsync(200, cancellationTokenSource.Token);
            if (ScoreTweener != null) { ScoreTweener.Kill(true); }
            SelfGold = totalGold;
        }

        //扣金币回调 在跑灯的时候扣除
        public void YaFenCallBack(long rate)
        {
            long cost = YaFen * rate / 100;
            totalGold -= cost;
            _YaFenCallBack().Coroutine();
        }

        #region 增加游戏币

        /// <summary>
        /// Animates the label from its current value to value + gold over 0.5 s. On completion it
        /// snaps to totalGold, which absorbs changes made while the tween ran.
        /// </summary>
        private async ETVoid _AddGold(long gold)
        {
            await ETModel.TimerComponent.Instance.WaitAsync(100, cancellationTokenSource.Token);
            //金币数变化动效
            if (ScoreTweener != null)
            {
                ScoreTweener.Kill(true);
            }


            double start = SelfGold;
            double end = start + gold;

            // Linear tween over doubles, cast to long on each step; each step goes through the
            // SelfGold setter.
            ScoreTweener = DOTween.To(() => start, value => { SelfGold = (long)value; }, end, 0.5f).SetEase(Ease.Linear);
            ScoreTweener.onComplete = () =>
            {
                SelfGold = totalGold;
            };
        }

        /// <summary>
        /// totalGold rises at once so the bet state recomputed below already counts the award,
        /// while the label catches up through the tween.
        /// </summary>
        public void AddGold(long gold)
        {
            totalGold += gold;

            _AddGold(gold).Coroutine();

            SetBetState();
        }
        #endregion


        /// <summary>
        ///  关闭所有按钮
        /// </summary>
        public void DisableAllButton()
        {
            Main.Slots_BottomMenu.Btn_Add.enabled = false;
            Main.Slots_BottomMenu.Btn_Reduce.enabled = false;
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
            Main.Btn_BuyFree.self.enabled = false;
        }

        public void OpenAllButton()
        {
            Main.Slots_BottomMenu.Btn_Add.enabled = true;
            Main.Slots_BottomMenu.Btn_Reduce.enabled = true;
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
            Main.Btn_BuyFree.self.enabled = true;
        }

        #endregion

        #region 设置信息
        private void SetGameInfo()
        {
            // Shows the table name from RoomTableComponent with an "NO:" prefix.
            Main.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        /// <summary>
        /// 设置提示字
        /// </summary>
        /// <param name="state"></param>
        public void SetTipText(E_Slots_TipState state)
        {
            // Begin restarts the idle rotation on a new token. Scroll cancels it and swaps in the
            // scroll tip after a delay. AutoNoWin and Win cancel it and switch labels at once.
            // Other values do nothing.
            switch (state)
            {
                case E_Slots_TipState.Begin:
                    Main.Slots_BottomMenu.TipText.visible = true;
                    Main.Slots_BottomMenu.WinText.visible = false;
                    Main.Slots_BottomMenu.winTip.visible = false;

                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    if (cancellationTokenSource_Tip != null)
                    {
                        cancellationTokenSource_Tip.Cancel();
                    }
                    cancellationTokenSource_Tip = new System.Threading.CancellationTokenSource();
                    isLoopIdelTip = true;
                    BeginLoopIdelTip(0, cancellationTokenSource_Tip.Token).Coroutine();
                    break;

                case E_Slots_TipState.Scroll:
                    isLoopIdelTip = false;

                    if (cancellationTokenSource_Tip != null)
                    {
                        cancellationTokenSource_Tip.Cancel();
                    }

                    cancellationTokenSource_Tip = new System.Threading.CancellationTokenSource();
                    DelaySetTip(cancellationTokenSource_Tip.Token).Coroutine();

                    break;
                case E_Slots_TipState.AutoNoWin:
                    if (cancellationTokenSource_Tip != null)
                    {
                        cancellationTokenSource_Tip.Cancel();
                    }
                    isLoopIdelTip = false;
                    Main.Slots_BottomMenu.TipText.visible = true;
                    Main.Slots_BottomMenu.WinText.visible = false;
                    Main.Slots_BottomMenu.winTip.visible = false;

                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    break;
                case E_Slots_TipState.Win:
                    if (cancellationTokenSource_Tip != null)
                    {
                        cancellationTokenSource_Tip.Cancel();
                    }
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
        /// Delay is max(500 / timeScale, 250) ms, and only when a win is showing: timeScale 1 gives
        /// 500, timeScale 4 gives 250. With no win text the tip switches on the next wait with 0
        /// ms.
        /// </summary>
        private async ETVoid DelaySetTip(System.Threading.CancellationToken cancellationToken)
        {
            long delayTimes = 0;
            //初始化没有 表示
            if (!string.IsNullOrWhiteSpace(Main.Slots_BottomMenu.WinText.text))
            {
                // Scales the win label's hold time with the game speed but never goes below 250
                // ms.
                delayTimes = (long)(500f / UnityEngine.Time.timeScale > 250f ? 500f / UnityEngine.Time.timeScale : 250f);
            }

            await ETModel.TimerComponent.Instance.WaitAsync(delayTimes, cancellationToken);
            Main.Slots_BottomMenu.TipText.visible = true;
            Main.Slots_BottomMenu.WinText.visible = false;
            Main.Slots_BottomMenu.winTip.visible = false;

            Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
        }

        /// <summary>
        /// Every 4 s it flips between IdelStateTips entries 0 and 1; starting from index 0, the
        /// first change shows entry 1. Cancelling the token clears isLoopIdelTip, which stops the
        /// loop.
        /// </summary>
        public async ETVoid BeginLoopIdelTip(int index, System.Threading.CancellationToken cancellationToken)
        {
            int beginIndex = index;
            cancellationToken.Register(() =>
            {
                isLoopIdelTip = false;
            });

            while (isLoopIdelTip)
            {
                await ETModel.TimerComponent.Instance.WaitAsync(4000, cancellationToken);
                // Re-checked after the wait because another tip may have cleared the flag while
                // the loop was waiting.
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
        /// 设置赢取金币
        /// </summary>
        private void SetWinFold()
        {
            //有可能得到的只有彩金,没有金币输赢
            if (scoreWin > 0)
            {
                // Only positive wins are formatted; zero or negative values blank the label.
                GoldHelper.SetGold(Main.Slots_BottomMenu.WinText, scoreWin);
            }
            else
            {
                Main.Slots_BottomMenu.WinText.text = "";
            }

        }

        /// <summary>
        /// 设置压分金币
        /// </summary>
        private void SetYaFenText()
        {
            // Displayed stake and buy-free price both derive from YaFen and the current
            // multipliers: YaFen 200 shows 200 and a buy-free price of 10000.
            GoldHelper.SetGold(Main.Slots_BottomMenu.YaFenText, YaFen * Cost_Rate / 100);
            Main.Btn_BuyFree.gold.text = GoldHelper.ToAbbreviationNumber(YaFen * BuyFree_Rate / 100, true);
        }
        #endregion

        #region 玩法按钮相关

        /// <summary>
        /// Works only while a stop is allowed. It checks for the scatter sound, stops the reels at
        /// once and then locks the button on StopNoClick.
        /// </summary>
        private void OnClickStopButton()
        {
            if (isCanStop)
            {
                PlayScatterSound();

                SlotsScrollComponent.StopImmediately();
                isCanStop = false;
                OpenStop();
            }
        }

        /// <summary>
        /// Counts cells equal to 9 across CurrentResult, leaving early once three are found; three
        /// or more play the scatter sound.
        /// </summary>
        private void PlayScatterSound()
        {
            int scatterCount = 0;
            for (int i = 0; i < CurrentResult.Count; i++)
            {
                for (int j = 0; j < CurrentResult[i].Result.Count; j++)
                {
                    if (CurrentResult[i].Result[j] == 9)
                    {
                        scatterCount++;
                    }
                }
                if (scatterCount >= 3)
                {
                    break;
                }
            }

            if (scatterCount >= 3)
            {
                MusicSoundComponent.Instance.PlaySound("sound_mahjong_scatter_1");
            }
        }

        //开始按钮
        private void OnClickBeginButton(FairyGUI.EventContext context)
        {
            // The named mutex gate blocks the spin when Enter returns false, and a running state
            // also blocks it.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter($"Slots_Spin")) { return; }
            if (FSMComponent.isRunState)
            {
                return;
            }

            CloseAIView();

            // Touch id is saved before branching so that a long press on this touch can cancel its
            // click.
            touchId = context.inputEvent.touchId;
            // Only the Normal state spins. The lock states open the broke gift popup, plus the
            // bind popup when binding is required, and lack of gold passes whether the balance is
            // under the relief limit.
            switch (E_Bet_State)
            {
                case E_Bet_State.Normal:
                    MusicSoundComponent.Instance.PlaySound("sound_mahjong_spin");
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

        //直接购买
        private void OnClickBuyFreeGameButton()
        {
            // Unlike the other bet buttons, a blocked press still plays a click sound before
            // returning.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter($"Slots_Spin") ||
                FSMComponent.isRunState)
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                return;
            }
            MusicSoundComponent.Instance.PlaySound("sound_mahjong_window_open");
            // Opens the confirm dialog with the price YaFen * BuyFree_Rate / 100; BuyFree runs
            // only through the dialog callback.
            Game.Scene.GetComponent<FUIMahjong_BuyFree_DialogComponent>().ShowView(() =>
            {
                BuyFree();
            }, YaFen * BuyFree_Rate / 100);
        }
        void BuyFree()
        {

            // The gold check is repeated here because the balance may change while the dialog is
            // open; for example, YaFen 200 needs totalGold of at least 10000.
            switch (E_Bet_State)
            {
                case E_Bet_State.Normal:
                    //二次判断保证 能够正确的开始
                    if (totalGold < YaFen * BuyFree_Rate / 100)
                    {
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
                        return;
                    }
                    // Multiplier and settle type are switched only around SetState, so only what
                    // the start state reads during that call sees the buy-free values; both go
                    // back to their normal values right after.
                    Cost_Rate = BuyFree_Rate;
                    Settle_Type = E_Settle_Type.FreeGame;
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
        /// false starts the settle phase: it shows StopNoClick, clears isDelayOver and schedules a
        /// 50 ms unlock. true switches the button only when that delay has already passed;
        /// otherwise DelayOpenStop does it.
        /// </summary>
        public void SetCanStop(bool isCanStop)
        {
            this.isCanStop = isCanStop;
            if (!isCanStop)//结算阶段，可以进行结算优化动画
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
        /// After the wait it marks the delay as over and, if a stop is still allowed, shows Auto or
        /// Stop depending on auto mode.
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


        #region 下注
        /// <summary>
        /// YaFen follows RateConfigs[RateIndex]. Indices up to the unlocked maximum become Normal
        /// or GoldNoEnough by comparing totalGold with YaFen * Cost_Rate / 100. Higher indices
        /// become LockWithVipAndBind when they need binding, and LockWithVip otherwise.
        /// </summary>
        public void SetBetState()
        {
            YaFen = RateConfigs[RateIndex].rate;

            if (RateIndex <= GetMaxUnLockIndex())
            {
                SetMaxYaFenTip(RateIndex == GetMaxUnLockIndex());
                //正常可以游戏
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
                //不可以下注的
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

            // Enum value is used directly as the lock controller page, so the enum order and the
            // page order must stay aligned.
            Main.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
        }

        /// <summary>
        /// Sends locked-bet presses to the gift popup and, when binding is required, to the bind
        /// popup; other states only click.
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

        //长压开始按钮 选择自动游戏
        private void OnShowAutoGameSelectView()
        {
            // Cancels the click of the pressing touch so that releasing the long press does not
            // also spin, then shows the auto picker page.
            FairyGUI.Stage.inst.CancelClick(touchId);

            Main.Slots_BottomMenu.Auto.selectedIndex = 1;
        }

        //加压分
        private void OnClickAddYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter($"Slots_Spin") ||
               FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Index wraps from the last config back to 0; a locked index can be selected and is
            // reported by SetBetState.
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

        //减压分
        private void OnClickReduceYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter($"Slots_Spin") ||
                FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Index wraps from 0 to the last config, mirroring the add button.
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

        //直接最大
        private void OnClickMaxYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter($"Slots_Spin") ||
                 FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Jumps to the highest unlocked index and recomputes only when it is not already
            // there.
            if (RateIndex != GetMaxUnLockIndex())
            {
                RateIndex = GetMaxUnLockIndex();
                SetBetState();
            }
        }
        #endregion

        //帮助按钮
        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIMahjongHelpComponent>().Show();
        }

        //自动游戏 停止玩法
        private void OnAutoClickStopButton()
        {
            // Cancels auto play by replacing the settings with a fresh object and stopping the AI.
            // The button is left on StopNoClick until the flow sets it again.
            autoGame_Info = new Slots_AutoGame();
            isAutoStart = false;
            Ai_Component.StopAi();
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
        }

        //拉倍 VIP等级判断
        private int GetMaxUnLockIndex()
        {
            int maxIndex = RateConfigs.Count - 1;

            if (VIPHelper.GetVipLv() == 0)//非VIP
            {
                for (int i = maxIndex; i > 0; i--)
                {
                    //未解锁VIP等级
                    if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
                    {
                        maxIndex -= 1;
                        continue;
                    }

                    //满足VIP等级 需要绑定状态
                    if (RateConfigs[i].BindLimit > UserInfoComponent.Instance.BindState)
                    {
                        maxIndex -= 1;
                        continue;
                    }

                    break;
                }
            }
            else
            {
                for (int i = maxIndex; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
                        break;
                    maxIndex -= 1;
                }
            }


            return maxIndex;
        }

        private void OnClickFastButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // Cycles through the speed list and wraps to 0 after the last entry.
            FastIndex = (FastIndex + 1) == SlotsHelper.GetTimeScale().Count ? 0 : ++FastIndex;

            SetTimeScale();
        }

        private void OnClickFastLockButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
        }


        /// <summary>
        /// Writes the global Unity time scale, which speeds up every scaled timer and animation;
        /// Dispose resets it to 1.
        /// </summary>
        private void SetTimeScale()
        {
            UnityEngine.Time.timeScale = SlotsHelperComponent.Instance.GetTimeScale()[FastIndex];
            Main.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
        }


        private void SetTransitionScale()
        {
            // Makes the free-game add transition follow the engine time scale, so it speeds up
            // with the fast setting.
            Main.Slots_BottomMenu.FreeGame.add.ignoreEngineTimeScale = false;
        }

        private void SetMaxYaFenTip(bool isMax)
        {
            Main.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }

        /// <summary>
        /// Outside free games it marks the delay as over and shows StopNoClick, so a pending
        /// DelayOpenStop no longer changes anything visible.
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
        /// 初始化开始按钮状态
        /// </summary>
        /// <param name="state"></param>
        public void SetBeginControl(E_Slots_BeginState state)
        {
            // Enum value doubles as the controller page for most states. QuickBegin reuses page 0,
            // and Auto also refreshes the auto counter.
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



        //自动游戏
        public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus)
        {
            // Stores the auto settings and starts auto play only in the Normal bet state. The
            // other states show the same popups as the begin button.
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
        /// Called per auto spin. It uses up one count only in counted mode, so unlimited and
        /// until-bonus modes never decrement: 10 becomes 9.
        /// </summary>
        public void AutoGameBeginCallBack()
        {
            if (!autoGame_Info.UnLimit && !autoGame_Info.UnitlBonus)
            {
                autoGame_Info.Times -= 1;
            }

            RefreshAutoGameInfo();
        }

        public void RefreshAutoGameInfo()
        {
            // Until-bonus shows auto page 2 and takes precedence. Unlimited shows page 0. Counted
            // mode shows the remaining times, on page 0 while more than zero remain and on page 1
            // otherwise.
            if (autoGame_Info.UnitlBonus)
            {
                Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
                return;
            }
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

        /// <summary>
        /// Closes the auto picker if it is open, so starting a spin hides it.
        /// </summary>
        public void CloseAIView()
        {
            if (Main.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                Main.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }
        #endregion

        #region 视图移除
        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("Mahjong_Main");
        }

        public override void Dispose()
        {
            // Guard prevents a second cleanup; the view is removed and both token sources are
            // cancelled and cleared so pending waits stop.
            if (IsDisposed) { return; }

            base.Dispose();

            RemoveView();

            if (cancellationTokenSource_Tip != null)
            {
                cancellationTokenSource_Tip.Cancel();
                cancellationTokenSource_Tip = null;
            }

            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                cancellationTokenSource = null;
            }

            SlotsInfo = null;

            // Restores normal game speed, because the fast setting changed the global time scale.
            UnityEngine.Time.timeScale = 1f;
        }
        #endregion
    }
}
