/*
 * Drives the main slot-machine screen. Awake builds the FairyGUI view, creates the scroll,
 * state-machine and AI components, and wires the bottom-menu buttons to handlers. A bet change
 * moves RateIndex into SetBetState, which derives YaFen from RateConfigs and picks an E_Bet_State;
 * that state later decides whether a spin or auto game starts or a popup is raised. Results arrive
 * through SetResult, which feeds the scroll component and the FSM, and those components call back
 * into the public methods here to update tips, buttons and gold. Displayed gold is tweened toward
 * totalGold, and the four JP values are polled and tweened by a loop that restarts on every SetJP.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Vector2 = UnityEngine.Vector2;

namespace ETHotfix
{
    /// <summary>
    /// Holds the view plus the shared game state. The FSM is created with this component as its
    /// argument, so it reads and writes the public members directly.
    /// </summary>
    public class FUIDFDCMainComponent : Component
    {
        /// <summary>
        /// Created in CreateView. Every UI-writing setter below dereferences it, so Awake must call
        /// CreateView before anything else assigns these properties.
        /// </summary>
        public FUIDFDCMain FuiDFDCMain { get; set; }

        /// <summary>
        /// 滚动块
        /// </summary>
        public FUISlotsScrollComponent SlotsScrollComponent { get; set; }

        /// <summary>
        /// 有限状态机
        /// </summary>
        public SlotsDFDCMianFSMComponent FSMComponent { get; set; }

        /// <summary>
        /// Ai控制器
        /// </summary>
        public AiComponent Ai_Component { get; set; }

        /// <summary>
        /// 返回结果
        /// </summary>
        public M_SlotsInfo SlotsInfo { get; set; }

        /// <summary>
        /// 中奖通知Id
        /// </summary>
        public long AwardNoticeId { get; set; }

        /// <summary>
        /// Added to Game.Scene rather than to this component, so it is not disposed together with
        /// this component in Dispose.
        /// </summary>
        public FUIInGameToolComponent InGameToolComponent { get; set; }

        /// <summary>
        /// Backing value for ScoreWin. Writing the field directly skips the WinText refresh;
        /// SetFreeGameWinGold reads it as the count-up target.
        /// </summary>
        public long scoreWin;
        /// <summary>
        /// ReadyBegin compares this with 0 to decide whether the idle tip replaces the win display.
        /// </summary>
        public long ScoreWin
        {
            get
            {
                return scoreWin;
            }
            set
            {
                // WinText is updated before the field is stored; SetWinGold only uses the incoming
                // value, so the order has no effect on the result.
                SetWinGold(value);
                scoreWin = value;
            }
        }

        /// <summary>
        /// Backing field for YaFen, the bet per spin, always written as BaseScore * CurrentGoldRate
        /// by SetBetState and ReloadInit.
        /// </summary>
        private long yafen;
        public long YaFen
        {
            get
            {
                return yafen;
            }
            set
            {
                yafen = value;
                // Keeps YaFenText in step with the value; assigning the field directly would leave
                // the label stale.
                SetYaFenText();
            }
        }

        /// <summary>
        /// Displayed gold, which can lag behind totalGold while a tween runs. _AddGold and
        /// _YaFenCallBack snap it back to totalGold when they finish.
        /// </summary>
        private long selfGlod;
        public long SelfGold
        {
            get
            {
                return selfGlod;
            }
            set
            {
                selfGlod = value;
                GoldHelper.SetGold(this.FuiDFDCMain.GoldAndShop.goldNumText, value);
            }
        }

        /// <summary>
        /// Grand, Major, Minor and Mini write their own labels. SetJP and SetJackPort write the
        /// same labels directly without touching these backing fields.
        /// </summary>
        private long grand;
        public long Grand
        {
            get
            {
                return grand;
            }
            set
            {
                GoldHelper.SetGold(this.FuiDFDCMain.GrandText, value);
                grand = value;
            }
        }

        private long major;
        public long Major
        {
            get
            {
                return major;
            }
            set
            {
                GoldHelper.SetGold(this.FuiDFDCMain.MajorText, value);
                major = value;
            }
        }

        private long minor;
        public long Minor
        {
            get
            {
                return minor;
            }
            set
            {
                GoldHelper.SetGold(this.FuiDFDCMain.MinorText, value);
                minor = value;
            }
        }

        private long mini;
        public long Mini
        {
            get
            {
                return mini;
            }
            set
            {
                GoldHelper.SetGold(this.FuiDFDCMain.MiniText, value);
                mini = value;
            }
        }

        /// <summary>
        /// Rate of the selected config, taken from RateConfigs[RateIndex] in SetBetState or from
        /// the server's Bet in ReloadInit, and sent to SlotsDFDCHelper.SwitchBet.
        /// </summary>
        public long CurrentGoldRate;

        /// <summary>
        /// Index into RateConfigs. The add and reduce buttons wrap it around both ends, the max
        /// button jumps it to GetMaxUnLockIndex, and SetJpAndGold takes it from the server.
        /// </summary>
        public int RateIndex;
        /// <summary>
        /// Index into SlotsHelper.GetTimeScale(). Awake sets it to 0, and OnClickFastButton cycles
        /// it.
        /// </summary>
        public int FastIndex;

        /// <summary>
        /// 自动游戏信息类
        /// </summary>
        public Slots_AutoGame autoGame_Info;
        /// <summary>
        /// 长按马上开始触发自动游戏控制器的长按类
        /// </summary>
        LongPressGesture begin_LongPress;
        /// <summary>
        /// Touch id recorded by OnClickBeginButton; OnShowAutoGameSelectView hands it to
        /// Stage.inst.CancelClick.
        /// </summary>
        private int touchId;
        /// <summary>
        /// 计数器
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationTokenSource cancellationTokenSource_1;
        /// <summary>
        /// Owns the current tip task, either the idle loop or DelaySetTip. SetTipText cancels the
        /// previous source before it starts another task.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_Tip;
        /// <summary>
        /// True while the stop button may halt the reels. SetCanStop sets it, and OnClickStopButton
        /// clears it so that a second press does nothing.
        /// </summary>
        private bool isCanStop;

        /// <summary>
        /// Set to true only by ReloadInit in this component.
        /// </summary>
        public bool IsReconnectFreeGame;

        /// <summary>
        /// Loaded once in Awake. Order matters: GetMaxUnLockIndex scans from the last entry down,
        /// and the bet buttons step through it by index.
        /// </summary>
        public List<DFDC_Configs> RateConfigs; //档位


        /// <summary>
        /// 动画
        /// </summary>
        DG.Tweening.Tweener ScoreTweener;

        /// <summary>
        /// Bookkeeping gold. SetBetState compares it with YaFen to choose GoldNoEnough, and the
        /// displayed SelfGold is tweened toward it.
        /// </summary>
        public long totalGold;

        /// <summary>
        /// Last state chosen by SetBetState. Its integer value selects the Bet_Lock.State page, and
        /// the begin and auto handlers branch on it.
        /// </summary>
        public E_Bet_State E_Bet_State;



        /// <summary>
        /// 可以点击停止按钮
        /// </summary>
        private bool isDelayOver;
        /// <summary>
        /// 空闲TIP自增
        /// </summary>
        private bool isLoopIdelTip;

        /// <summary>
        /// 自动游戏控制器
        /// </summary>
        public bool isAutoStart { get; set; }

        /// <summary>
        /// Multiplier for the bet: with a config rate of 10, YaFen is 88 * 10 = 880.
        /// </summary>
        public int BaseScore = 88;

        /// <summary>
        /// FastIndex 0 and 1 count as normal speed; any index from 2 up is quick.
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

        /// <summary>
        /// The order matters. The view must exist before components are built over its children.
        /// Handlers are wired before Init resets the display, and ScrollFinish is hooked up once
        /// the scroll component exists.
        /// </summary>
        public void Awake()
        {
            CreateView();

            autoGame_Info = new Slots_AutoGame();
            RateConfigs = DFDC_DateCenter.GetConfigs();

            // The scroll component wraps MainScroll, and the FSM receives this component so it can
            // call back into it.
            SlotsScrollComponent = ComponentFactory.Create<FUISlotsScrollComponent, FUISlotsScroll>(FuiDFDCMain.MainScroll);
            FSMComponent = ComponentFactory.Create<SlotsDFDCMianFSMComponent, FUIDFDCMainComponent>(this);
            // The AI and auto-game components are attached to the view object. Dispose disposes
            // Ai_Component explicitly.
            Ai_Component = FuiDFDCMain.AddComponent<AiComponent>();
            FuiDFDCMain.AddComponent<DFDCAutoGameComponent>();

            // The tool menu and drop-goods components are added to Game.Scene, not to this
            // component.
            this.InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(FuiDFDCMain.Menu);
            Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(FuiDFDCMain.DropGoods);


            FuiDFDCMain.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
            FuiDFDCMain.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton);
            FuiDFDCMain.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton);
            FuiDFDCMain.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton);
            FuiDFDCMain.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton);
            // Clicking the auto-start button stops auto play. Auto play is started by the long
            // press below, through the selection page.
            FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton);

            FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton);
            FuiDFDCMain.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);
            FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton);
            FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton);
            FuiDFDCMain.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);

            // Holding the begin button for 0.5 seconds fires once per press and opens the
            // auto-game selection page.
            begin_LongPress = new LongPressGesture(FuiDFDCMain.Slots_BottomMenu.begin);
            begin_LongPress.trigger = 0.5f;
            begin_LongPress.once = true;
            begin_LongPress.onAction.Add(OnShowAutoGameSelectView);

            // Must run so that these transitions follow Time.timeScale and speed up along with the
            // fast button.
            SetTransitionScale();

            FastIndex = 0;
            // Applies index 0, which also resets Unity's global Time.timeScale for the whole game.
            SetTimeScale();
            this.Init();
            // Called with a column index as each column stops. The callback for index 4 moves the
            // FSM to ScrollFinish_State, so that column ends the spin.
            SlotsScrollComponent.ScrollFinish = (index) =>
            {
                PlayTongLuo(index);
                if (index == 4)
                {
                    FSMComponent.SetState(FSMComponent.ScrollFinish_State);
                }
            };
            // The free-game panel starts by showing 10.
            SetFreeGameTimes(10);
            cancellationTokenSource_1 = new CancellationTokenSource();
        }

        private void SetYaFenText()
        {
            GoldHelper.SetGold(this.FuiDFDCMain.Slots_BottomMenu.YaFenText, YaFen);
        }

        /// <summary>
        /// 重置玩家赢分
        /// </summary>
        public void ChangeTableRefreshInfo()
        {
            // Refreshes the room label, cancels the FSM's pending work and stops all reel
            // animations before resetting the tip and reinitialising the reels.
            SetGameInfo();
            this.FSMComponent.cancellationTokenSource?.Cancel();
            this.SlotsScrollComponent.StopAllMovie();
            SetTipText(E_Slots_TipState.Begin);
            this.SlotsScrollComponent.Init();
        }

        /// <summary>
        /// zhan动效果
        /// </summary>
        /// <param name="index"></param>
        private void PlayTongLuo(int index)
        {
            // Each column covers three cells, from index*3 to index*3+2. For example, column 2
            // checks cells 6, 7 and 8 and calls SetLuo(i, false) for any that are in the result's
            // luo list.
            for (int i = index * 3; i < index * 3 + 3; i++)
            {
                if (FSMComponent.SlotsDFDCResult.luo.Contains(i))
                {
                    SlotsScrollComponent.SetLuo(i, false);
                }
            }
        }

        /// <summary>
        /// 重连初始化
        /// </summary>
        public void ReloadInit(SlotsReconnectInfo info)
        {
            // ScoreWin is assigned first so the accumulated free-game win is shown. YaFen is
            // rebuilt from the reconnect bet: a Bet of 5 gives 88 * 5 = 440.
            ScoreWin = info.Gold;
            CurrentGoldRate = info.Bet;
            YaFen = BaseScore * CurrentGoldRate;
            IsReconnectFreeGame = true;
            FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
            FSMComponent.FreeGameUseNum = info.UsedCount;
            // An empty Result list leaves the reels as they are.
            if (info.Result.Count > 0)
            {
                SlotsScrollComponent.Reload(new List<int>(info.Result));
            }

            // Bet buttons are locked and the begin button shows its FreeGame page, because a
            // reconnected free game must not change the bet.
            DisableAllButton();
            SetBeginControl(E_Slots_BeginState.FreeGame);
            SetTipText(E_Slots_TipState.Win);
            FuiDFDCMain.Bg.selectedIndex = 1;
            FuiDFDCMain.Slots_BottomMenu.FreeGame.add.Play();
            // Shows remaining over total free games: a total of 10 with 3 used gives "7/10".
            FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.TotalFreeGameCount);

        }

        /// <summary>
        /// Hands control to the FSM's free-game state. ReloadInit must run first, because it fills
        /// the counts that this state reads.
        /// </summary>
        public void Reload()
        {

            FSMComponent.SetState(FSMComponent.FreeGame_State);
        }

        /// <summary>
        /// 设置速度
        /// </summary>
        private void SetTimeScale()
        {
            // FastIndex must be a valid index into the scale list. Setting Time.timeScale affects
            // every animation that runs on Unity's scaled time, not only this screen.
            SlotsHelper.SlotsTimeScale = SlotsHelper.GetTimeScale()[FastIndex];
            Time.timeScale = SlotsHelper.SlotsTimeScale;
            this.FuiDFDCMain.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
        }
        /// <summary>
        /// 显示赢分
        /// </summary>
        /// <param name="value"></param>
        private void SetWinGold(long value)
        {
            // Zero and negative wins clear the label instead of showing a number.
            if (value > 0)
            {
                GoldHelper.SetGold(this.FuiDFDCMain.Slots_BottomMenu.WinText, value);
            }
            else
            {
                FuiDFDCMain.Slots_BottomMenu.WinText.text = "";
            }
        }


        /// <summary>
        /// 设置过渡层
        /// </summary>
        private void SetTransitionScale()
        {
            // With ignoreEngineTimeScale false, each transition listed here speeds up or slows
            // down with Time.timeScale.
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
        /// 点击空格的加速按钮响应方法
        /// </summary>
        private void OnClickFastButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Advances FastIndex and wraps to 0 after the last entry: with three scales the order
            // is 0, 1, 2, 0.
            this.FastIndex = (++FastIndex) == SlotsHelper.GetTimeScale().Count ? FastIndex = 0 : FastIndex;
            SetTimeScale();
        }

        /// <summary>
        /// 点击空格的加速Lock按钮响应方法
        /// </summary>
        private void OnClickFastLockButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The lock button only shows an unlock tip; speed is unchanged.
            FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
        }

        /// <summary>
        /// 点添加锁按钮响应方法
        /// </summary>
        private void OnClickUpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Only the two locked states react: both raise the gift-bag popup, and
            // LockWithVipAndBind also opens the bind-award view. Other states do nothing.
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
        /// 设置符号
        /// </summary>
        public void SetSymbol()
        {

            // Always uses the normal symbol set.
            SetNormalSymbol();
        }

        /// <summary>
        /// 设置普通符号
        /// </summary>
        public void SetNormalSymbol()
        {
            SlotsScrollComponent.SetNormalSymbol();
        }

        /// <summary>
        /// 设置免费游戏符号
        /// </summary>
        public void SetFreeGameSymbol()
        {
            SlotsScrollComponent.SetFreeGameSymbol();
        }

        /// <summary>
        /// 关闭自动游戏选择界面
        /// </summary>
        public void CloseAIView()
        {
            // Page 1 of the Auto controller is the auto-game selection page that the long press
            // opens.
            if (FuiDFDCMain.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                FuiDFDCMain.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }

        /// <summary>
        /// 设置结果
        /// </summary>
        public void SetResult(int state, M_SlotsInfo slotsInfo, long awardNoticeId, bool isFreeGame = false)
        {
            // A state of 0 is treated as success. In a free game, SetCanStop(true) is skipped so
            // the stop button stays unavailable. Any other state shows a network-error dialog, and
            // confirming it leaves the game.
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
                FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong, () =>
                {
                    InGameToolHelper.LeaveGame(true);
                });

            }
        }

        /// <summary>
        /// 设置按钮显示
        /// </summary>
        public void OpenStop()
        {
            // Marks the delay as over but shows the non-clickable stop page. OnClickStopButton
            // uses it after the reels have been told to stop.
            isDelayOver = true;
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        /// <summary>
        /// Works with SetCanStop. The stop button is enabled by whichever comes later, the 50-unit
        /// wait ending here or SetCanStop(true) when the result arrives, because each side checks
        /// the other's flag.
        /// </summary>
        public async ETVoid DelayOpenStop(long times)
        {
            await SlotsHelper.Wait(times);
            isDelayOver = true;
            // If the result has not arrived yet, the button stays in StopNoClick; SetCanStop(true)
            // will enable it later because isDelayOver is now true.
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
        /// 滚动中 不可停止
        /// </summary>
        /// <param name="iscanStop"></param>
        public void SetCanStop(bool iscanStop)
        {
            // Passing false starts a new delay. Passing true only shows the button if the delay
            // has already finished.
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
        /// The FSM result must be set here, before any column finishes, because PlayTongLuo reads
        /// its luo list in the ScrollFinish callback.
        /// </summary>
        public void SetResult(M_SlotsInfo slotsInfo)
        {
            this.SlotsInfo = slotsInfo;
            this.SlotsScrollComponent.SetResult(this.SlotsInfo.Result);
            this.FSMComponent.SlotsDFDCResult = SlotsDFDCHelper.Calculate(SlotsInfo.Result);
        }

        private void CreateView()
        {
            // The view is registered under the name "DFDCMain", and RemoveView removes it by that
            // same name.
            var componet = Game.Scene.GetComponent<FUIComponent>();
            FuiDFDCMain = FUIDFDCMain.CreateInstance();
            FuiDFDCMain.Name = "DFDCMain";
            FuiDFDCMain.MakeFullScreenAndCenter();
            componet.Add(FuiDFDCMain, true);
        }

        public GObject GObject
        {
            get
            {
                return this.FuiDFDCMain.GObject;
            }
        }

        /// <summary>
        /// ScoreWin is zeroed before ReadyBegin so the idle Begin tip replaces any leftover win
        /// display.
        /// </summary>
        public void Init()
        {
            SetNormalSymbol();
            SetGameInfo();
            ScoreWin = 0;
            ReadyBegin();
            RefreshFastState();
        }

        public void RefreshFastState()
        {
            // Speed-up is allowed for any VIP level above 0, or for a player at or above the
            // SlotsSpeedUp level limit.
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

        /// <summary>
        /// Vip升级监听
        /// </summary>
        public void Vip_Up()
        {
            // Besides unlocking speed-up, this re-evaluates the bet, because the VIP level changes
            // which rates GetMaxUnLockIndex allows. It passes false, so no bet switch is sent.
            if (VIPHelper.GetVipLv() > 0)
            {
                FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
                FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = true;
            }
            SetBetState(false);
        }

        public void Lv_Up()
        {
            // Only re-checks the level gate for speed-up; the bet lock is not re-evaluated here.
            if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
            {
                FuiDFDCMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                FuiDFDCMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
                FuiDFDCMain.Slots_BottomMenu.Btn_fast.Visible = true;
            }
        }

        /// <summary>
        /// 更新绑定成功之后数据
        /// </summary>
        public void BindSuccess()
        {
            // The bind state is part of the unlock check for non-VIP players, so the bet state is
            // recomputed.
            SetBetState(false);
        }

        /// <summary>
        /// Worked example: rates [1, 2, 5, 10], max unlocked index 2, RateIndex 2, totalGold 300.
        /// Then YaFen = 440 and the max tip is shown, but 300 &lt; 440 gives GoldNoEnough. With
        /// RateIndex 3 the rate is locked, and a BindLimit above 0 gives LockWithVipAndBind.
        /// </summary>
        public void SetBetState(bool isSwitch = false)
        {
            CurrentGoldRate = RateConfigs[RateIndex].rate;
            YaFen = BaseScore * CurrentGoldRate;
            #region 解锁
            int _maxUnlockIndex = GetMaxUnLockIndex();
            bool isUnLock = RateIndex <= _maxUnlockIndex;
            if (isUnLock)
            {
                this.SetMaxYaFenTip(RateIndex == _maxUnlockIndex);
                if (totalGold >= YaFen)
                {
                    E_Bet_State = E_Bet_State.Normal;
                }
                else
                {
                    E_Bet_State = E_Bet_State.GoldNoEnough;
                }
                // The bet switch is sent only when isSwitch is true and the rate is unlocked, so
                // locked rates are never sent.
                if (isSwitch)
                    SlotsDFDCHelper.SwitchBet(CurrentGoldRate).Coroutine();
            }
            #endregion
            #region 解锁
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
            #endregion
            // The integer values of E_Bet_State must match the page order of the Bet_Lock.State
            // controller.
            FuiDFDCMain.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
        }

        /// <summary>
        /// 设置JP和玩家金额
        /// </summary>
        /// <param name="info"></param>
        public void SetJpAndGold(MP2C_TableSlotsDFDCInfo info, int index)
        {


            // Gold is assigned to both the display and totalGold without a tween. The server's
            // rate index is then applied, and SetBetState(true) sends SwitchBet for it.
            SetJP(info);
            this.SelfGold = info.Gold;
            this.totalGold = info.Gold;
            this.RateIndex = index;
            SetBetState(true);
        }

        /// <summary>
        /// 显示长按自动游戏选择界面
        /// </summary>
        private void OnShowAutoGameSelectView()
        {
            // Cancels the pending click on the recorded touch so the begin button does not also
            // act as a click, then opens the selection page.
            Stage.inst.CancelClick(touchId);
            FuiDFDCMain.Slots_BottomMenu.Auto.selectedIndex = 1;
        }

        /// <summary>
        /// 设置本地房间信息
        /// </summary>
        private void SetGameInfo()
        {

            FuiDFDCMain.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        /// <summary>
        /// 准备投注
        /// </summary>
        public void ReadyBegin()
        {
            // The Begin tip is reset only when no win is showing, so the last spin's win stays
            // visible while the buttons re-open.
            SetBeginControl(E_Slots_BeginState.Begin);
            if (ScoreWin == 0)
            {
                SetTipText(E_Slots_TipState.Begin);
            }
            OpenAllButton();
        }
        /// <summary>
        /// 设置提示状态
        /// </summary>
        /// <param name="state"></param>
        public void SetTipText(E_Slots_TipState state)
        {
            // Begin starts the alternating idle tips. Scroll writes the scroll tip after a delay.
            // AutoNoWin writes fixed text. Win shows the win labels. Each case first cancels the
            // running tip task; any other enum value changes nothing.
            switch (state)
            {
                case E_Slots_TipState.Begin:
                    FuiDFDCMain.Slots_BottomMenu.TipText.visible = true;
                    FuiDFDCMain.Slots_BottomMenu.WinText.visible = false;
                    FuiDFDCMain.Slots_BottomMenu.winTip.visible = false;
                    FuiDFDCMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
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



        private async ETVoid DelaySetTip(CancellationToken cancellationToken)
        {
            long times = 0;
            if (SlotsInfo != null && SlotsInfo.Gold > 0)
            {
                // With a win in SlotsInfo, the wait is 500 / timeScale ms with a floor of 250. At
                // scale 1 that is 500; at scale 4 it is 125, raised to 250. Without a win it is 0.
                times = 500 / Time.timeScale > 250 ? (long)(500 / Time.timeScale) : 250;
            }
            await TimerComponent.Instance.WaitAsync(times, cancellationToken);
            FuiDFDCMain.Slots_BottomMenu.TipText.visible = true;
            FuiDFDCMain.Slots_BottomMenu.WinText.visible = false;
            FuiDFDCMain.Slots_BottomMenu.winTip.visible = false;
            FuiDFDCMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
        }


        public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
        {
            int beginIndex = index;
            // Cancelling the token clears the shared isLoopIdelTip flag. The loop re-checks it
            // after each wait, so the cancelled loop stops writing TipText.
            cancellationToken.Register(() =>
            {
                isLoopIdelTip = false;
            });
            while (isLoopIdelTip)
            {
                await TimerComponent.Instance.WaitAsync(4000, cancellationToken);
                if (isLoopIdelTip)
                {
                    // Toggles between the two idle tips. Starting from index 0, the first change
                    // after 4000 ms shows IdelStateTips[1], the next shows [0], and so on.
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
        }
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="state"></param>
        public void SetBeginControl(E_Slots_BeginState state)
        {
            // For these five states the enum's integer value is the BeginButtonControl page.
            // QuickBegin reuses the Begin page, and Auto also refreshes the counter shown on the
            // auto button.
            switch (state)
            {
                case E_Slots_BeginState.Begin:
                case E_Slots_BeginState.Auto:
                case E_Slots_BeginState.FreeGame:
                case E_Slots_BeginState.Stop:
                case E_Slots_BeginState.StopNoClick:
                    FuiDFDCMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)state;
                    if (state == E_Slots_BeginState.Auto)
                    {
                        RfreshAutoGameInfo();
                    }
                    break;
                case E_Slots_BeginState.QuickBegin:
                    FuiDFDCMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)E_Slots_BeginState.Begin;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 押分彈回玩家原本金额的时间
        /// </summary>
        /// <returns></returns>
        private async ETVoid _YaFenCallBack()
        {
            // After 200 ms, Kill(true) completes any running gold tween before killing it, and the
            // display is then snapped to totalGold.
            await TimerComponent.Instance.WaitAsync(200);
            ScoreTweener?.Kill(true);
            SelfGold = totalGold;
        }

        /// <summary>
        /// The bet leaves totalGold at once, and the label follows 200 ms later: 10000 with YaFen
        /// 880 becomes 9120.
        /// </summary>
        public void YaFenCallBack()
        {
            long yafen = YaFen;
            totalGold -= yafen;
            _YaFenCallBack().Coroutine();
        }


        private async ETVoid _AddGold(long gold)
        {
            await TimerComponent.Instance.WaitAsync(100);
            // Completes the previous tween first so that two tweens never write SelfGold at once.
            ScoreTweener?.Kill(true);

            double scores = SelfGold;
            double newScores = scores + gold;
            // Tweens from the currently shown gold up by gold over 0.5 s. Each step truncates to
            // long, and onComplete snaps to totalGold so the label ends on the exact value.
            ScoreTweener = DOTween.To(delegate() { return scores; }, delegate(double value) { SelfGold = (long)(value); }, newScores, 0.5f).SetEase(Ease.OutQuint);
            ScoreTweener.onComplete = delegate ()
            {
                SelfGold = totalGold;
            };
        }

        public void AddGold(long gold)
        {
            // totalGold is updated before SetBetState so a win can lift the state out of
            // GoldNoEnough. No bet switch is sent.
            totalGold += gold;
            _AddGold(gold).Coroutine();
            SetBetState();
        }
        /// <summary>
        /// 收到NETCLIENT_PLAY_SLOTS_AUTO3才能设置
        /// </summary>
        /// <param name="UnLimit">true为无限次数 false为次数</param>
        /// <param name="times">如果为无限次数可以不关心这个参数</param>
        /// <param name="unitlBonus">true为直到奖金出现就停止设置</param>
        public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus = false)
        {
            // Only the Normal state starts auto play. The locked and low-gold states raise the
            // same popups as the begin button; GoldNoEnough passes whether totalGold is below
            // VIPHelper.ReliefLimit.
            switch (E_Bet_State)
            {
                case E_Bet_State.Normal:
                    autoGame_Info.UnLimit = UnLimit;
                    autoGame_Info.Times = times;
                    autoGame_Info.UnitlBonus = unitlBonus;
                    this.SetBeginControl(E_Slots_BeginState.Auto);
                    FSMComponent.SetState(FSMComponent.AutoStart_State);
                    RfreshAutoGameInfo();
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
        /// 自动开始回调通知
        /// </summary>
        public void AutoGameBeginCallBack()
        {
            // The count drops only in counted mode: 10 remaining becomes 9. Unlimited and
            // until-bonus runs keep Times unchanged.
            if (!autoGame_Info.UnLimit && !autoGame_Info.UnitlBonus)
            {
                autoGame_Info.Times--;
            }
            this.RfreshAutoGameInfo();
        }

        /// <summary>
        /// 自动游戏次数设置同步
        /// </summary>
        public void RfreshAutoGameInfo()
        {
            // UnitlBonus takes priority over UnLimit. In counted mode the remaining count is
            // shown, and AutoControl switches to page 1 once it reaches 0.
            if (autoGame_Info.UnitlBonus)
            {
                FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
            }
            else
            {
                if (autoGame_Info.UnLimit)
                {
                    FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                    FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
                }
                else
                {
                    FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
                    FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.times.text = autoGame_Info.Times.ToString();
                    FuiDFDCMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = autoGame_Info.Times > 0 ? 0 : 1;
                }
            }
        }

        public void OnClickStopButton()
        {
            // isCanStop is cleared after the reels are stopped so that repeated clicks are ignored
            // until SetCanStop enables it again.
            if (isCanStop)
            {
                SlotsScrollComponent.StopImmediately();
                isCanStop = false;
                OpenStop();
            }
        }
        /// <summary>
        /// 点击空格的开始按钮响应方法
        /// </summary>
        public void OnClickBeginButton(EventContext context)
        {
            // The "Slots_Spin" mutex key is shared with the bet buttons, and
            // FSMComponent.isRunState must be false, so a spin and a bet change cannot be started
            // by the same input window.
            if (Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) && FSMComponent.isRunState == false)
            {
                touchId = context.inputEvent.touchId;
                CloseAIView();
                switch (E_Bet_State)
                {
                    // Only the Normal state starts a spin; the other states raise popups instead.
                    case E_Bet_State.Normal:
                        FSMComponent.SetState(FSMComponent.Start_state);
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
        }
        /// <summary>
        /// 点击CloseAutoButton关闭自动游戏
        /// </summary>
        public void OnAutoClickStopButton()
        {
            // Replacing autoGame_Info drops the remaining count and modes. The AI is stopped, and
            // the begin button shows its non-clickable stop page.
            autoGame_Info = new Slots_AutoGame();
            isAutoStart = false;
            this.Ai_Component.StopAi();
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }
        /// <summary>
        /// 禁用所有按钮
        /// </summary>
        public void DisableAllButton()
        {
            // Disables only the three bet-changing buttons; the begin and stop buttons are driven
            // through SetBeginControl.
            FuiDFDCMain.Slots_BottomMenu.Btn_Add.enabled = false;
            FuiDFDCMain.Slots_BottomMenu.Btn_Reduce.enabled = false;
            FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
        }


        /// <summary>
        /// 开启所有按钮
        /// </summary>
        public void OpenAllButton()
        {
            FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
            FuiDFDCMain.Slots_BottomMenu.Btn_Add.enabled = true;
            FuiDFDCMain.Slots_BottomMenu.Btn_Reduce.enabled = true;
        }
        /// <summary>
        /// 点击空格的押分加按钮响应方法
        /// </summary>
        private void OnClickAddYaFenButton()
        {
            if (Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) && FSMComponent.isRunState == false)
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                // Wraps from the last config to index 0. SetBetState(true) then re-evaluates the
                // lock and sends a switch if the new rate is unlocked.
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
        /// 点击空格的押分减按钮响应方法
        /// </summary>
        private void OnClickReduceYaFenButton()
        {
            if (Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) && FSMComponent.isRunState == false)
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                // Wraps from index 0 to the last config.
                if (RateIndex != 0)
                {
                    RateIndex--;
                }
                else
                {
                    RateIndex = RateConfigs.Count - 1;
                }
                SetBetState(true);
            }

        }

        private int GetMaxUnLockIndex()
        {
            // Scans from the top config down to index 1 and stops at the first one the player can
            // use. Index 0 is never tested, so it is the fallback; an empty RateConfigs returns
            // -1.
            int maxUnLockRateIndex = RateConfigs.Count - 1;
            // whether the user is VIP
            if (VIPHelper.GetVipLv() == 0)
            {
                // Non-VIP branch: a config is usable only if it needs no VIP above the current
                // level and its BindLimit is at most UserInfoComponent.Instance.BindState.
                // Example: with five configs, 4 and 3 needing VIP, 2 needing bind 1 and bind state
                // 0, the result is 1.
                for (int i = maxUnLockRateIndex; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
                    {
                        maxUnLockRateIndex--;
                    }
                    else
                    {
                        // whether user has bond his/her phone number or facebook
                        if (RateConfigs[i].BindLimit <= UserInfoComponent.Instance.BindState)
                        {
                            break;
                        }
                        else
                        {
                            maxUnLockRateIndex--;
                        }
                    }
                }
            }
            else
            {
                // VIP branch: only UnlockVipLv is compared, and BindLimit is not checked.
                for (int i = maxUnLockRateIndex; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
                    {
                        break;
                    }
                    else
                    {
                        maxUnLockRateIndex--;
                    }
                }
            }

            return maxUnLockRateIndex;
        }


        /// <summary>
        /// 设置最大押分提示图片
        /// </summary>
        /// <param name="isMax"></param>
        private void SetMaxYaFenTip(bool isMax)
        {
            // Page 1 of the Max controller marks that the selected rate is the highest unlocked
            // one.
            FuiDFDCMain.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }

        /// <summary>
        /// 点击空格的最大押分响应方法
        /// </summary>
        private void OnClickMaxYaFenButton()
        {
            if (Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) && FSMComponent.isRunState == false)
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                // If the rate is already the highest unlocked, nothing is recomputed and no switch
                // is sent.
                if (RateIndex != GetMaxUnLockIndex())
                {
                    RateIndex = GetMaxUnLockIndex();
                    SetBetState(true);
                }
            }
        }

        /// <summary>
        /// 点击空格的商城按钮响应方法
        /// </summary>
        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
        }

        /// <summary>
        /// 点击空格的帮助按钮响应方法
        /// </summary>
        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_DFDCHelp");
        }

        /// <summary>
        /// 生成福字飞动
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public async ETVoid CreatFuFly(Vector2 vector)
        {
            // Spawns the piece at vector, waits 500 for its t0 transition to play, flies it for
            // 1.5 s, waits 1500 to match, disposes it, then plays getGlod. The last 500 wait
            // delays a caller that awaits this method.
            FUIDFDC_FlyFu flyFu = FUIDFDC_FlyFu.CreateInstance();
            FuiDFDCMain.self.AddChild(flyFu.self);
            // Set to false so the spawn transition follows Time.timeScale like the other screen
            // transitions.
            flyFu.t0.ignoreEngineTimeScale = false;
            flyFu.self.xy = vector;
            flyFu.self.SetPivot(0, 0);
            await SlotsHelper.Wait(500);

            CreateBezierCurveTween(flyFu.self, vector);

            await SlotsHelper.Wait(1500);
            flyFu.Dispose();
            FuiDFDCMain.juBaoPen?.getGlod.Play();
            await SlotsHelper.Wait(500);
        }

        /// <summary>
        /// 播放飞入JP币袋
        /// </summary>
        public void OpenJp()
        {
            FuiDFDCMain.PlayJp.Play();
        }


        /// <summary>
        /// 创建飞入聚宝盆的动画
        /// </summary>
        /// <param name="componment"></param>
        /// <param name="vector"></param>
        public void CreateBezierCurveTween(GComponent componment, Vector2 vector)
        {
            GPath path = new GPath();
            List<GPathPoint> points = new List<GPathPoint>();
            // One curved segment from vector to the Cornucopia position, using the fixed point
            // (70, -169) and the target as its two control points; the second entry is the end
            // point.
            points.Add(new GPathPoint(vector, new Vector2(70f, -169f), FuiDFDCMain.Cornucopia.xy));
            points.Add(new GPathPoint(FuiDFDCMain.Cornucopia.xy));

            path.Create(points);

            // The 1.5 s duration matches the 1500 wait in CreatFuFly, which disposes the piece
            // afterwards.
            GTween.To(vector, FuiDFDCMain.Cornucopia.xy, 1.5f).SetTarget(componment, TweenPropType.XY).SetPath(path).SetEase(EaseType.Linear);
        }

        private void RemoveView()
        {
            // Must use the same name that CreateView registered.
            Game.Scene.GetComponent<FUIComponent>().Remove("DFDCMain");
        }


        public void SwitchBetChangeJp(MP2C_SlotsDFDC_Switch_Bet info)
        {
            // Wraps the four switched-bet values in a table info object so that SetJP's storing
            // and display path is reused.
            SetJP(new MP2C_TableSlotsDFDCInfo()
            {
                Mini = info.Mini,
                Minor = info.Minor,
                Major = info.Major,
                Grand = info.Grand
            });
        }

        public void SetJP(MP2C_TableSlotsDFDCInfo info)
        {
            #region 储存jp

            // Stores the values in JpInfoComponent first, because the polling loop reads them from
            // there.
            JpInfoComponent.Instance.Slots_DFDC_JpInfo.Mini = info.Mini;
            JpInfoComponent.Instance.Slots_DFDC_JpInfo.Minor = info.Minor;
            JpInfoComponent.Instance.Slots_DFDC_JpInfo.Major = info.Major;
            JpInfoComponent.Instance.Slots_DFDC_JpInfo.Grand = info.Grand;
            #endregion
            FuiDFDCMain.MiniText.text = GoldHelper.ToCommasNumber(info.Mini);
            FuiDFDCMain.MinorText.text = GoldHelper.ToCommasNumber(info.Minor);
            FuiDFDCMain.MajorText.text = GoldHelper.ToCommasNumber(info.Major);
            FuiDFDCMain.GrandText.text = GoldHelper.ToCommasNumber(info.Grand);

            // Cancelling the old source stops the previous polling loop and kills its tweens, so
            // only one loop animates the four labels.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            SetJackPort(cancellationTokenSource.Token).Coroutine();
        }
        /// <summary>
        /// Every 1500 ms, compares each stored JP value with the value last shown and tweens toward
        /// it over 1.5 s. Because SetJP has just written the same values, the first pass starts no
        /// tween; later changes made to JpInfoComponent animate.
        /// </summary>
        private async ETVoid SetJackPort(CancellationToken cancellationToken)
        {
            double newMini = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Mini;
            double newMinor = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Minor;
            double newMajor = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Major;
            double newGrand = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Grand;

            double cachCount_Mini = newMini;
            double cachCount_Minor = newMinor;
            double cachCount_Major = newMajor;
            double cachCount_Grand = newGrand;

            Tweener tweener_1 = null;
            Tweener tweener_2 = null;
            Tweener tweener_3 = null;
            Tweener tweener_4 = null;

            bool bTure = true;
            // Cancellation kills the four tweens and clears bTure; the loop then exits after its
            // current wait.
            cancellationToken.Register(() =>
            {
                tweener_1?.Kill();
                tweener_2?.Kill();
                tweener_3?.Kill();
                tweener_4?.Kill();
                bTure = false;
            });
            while (bTure)
            {
                newMini = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Mini;
                if (newMini != cachCount_Mini)
                {
                    tweener_1 = DOTween.To(delegate() { return cachCount_Mini; }, delegate(double value)
                    {
                        // The setter updates the cached value, so the next comparison is against
                        // what is currently shown, even mid-tween. The IsDisposed check keeps it
                        // from writing into a removed view.
                        cachCount_Mini = value;
                        if (!FuiDFDCMain.IsDisposed)
                            FuiDFDCMain.MiniText.text = GoldHelper.ToCommasNumber(value);

                    }, newMini, 1.5f).SetEase(Ease.OutQuint);
                }

                newMinor = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Minor;
                if (newMinor != cachCount_Minor)
                {
                    tweener_2 = DOTween.To(delegate() { return cachCount_Minor; }, delegate(double value)
                    {
                        cachCount_Minor = value;
                        if (!FuiDFDCMain.IsDisposed)
                            FuiDFDCMain.MinorText.text = GoldHelper.ToCommasNumber(value);
                    }, newMinor, 1.5f).SetEase(Ease.OutQuint);
                }

                newMajor = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Major;
                if (newMajor != cachCount_Major)
                {
                    tweener_3 = DOTween.To(delegate() { return cachCount_Major; }, delegate(double value)
                    {
                        cachCount_Major = value;
                        if (!FuiDFDCMain.IsDisposed)
                            FuiDFDCMain.MajorText.text = GoldHelper.ToCommasNumber(value);
                    }, newMajor, 1.5f).SetEase(Ease.OutQuint);
                }

                newGrand = JpInfoComponent.Instance.Slots_DFDC_JpInfo.Grand;
                if (newGrand != cachCount_Grand)
                {
                    tweener_4 = DOTween.To(delegate() { return cachCount_Grand; }, delegate(double value)
                    {
                        cachCount_Grand = value;
                        if (!FuiDFDCMain.IsDisposed)
                            FuiDFDCMain.GrandText.text = GoldHelper.ToCommasNumber(value);
                    }, newGrand, 1.5f).SetEase(Ease.OutQuint);
                }

                await SlotsHelper.Wait(1500);
            }
        }

        private void SetFreeGameTimes(int times)
        {
            // Only Awake calls this in the shown code, with 10.
            FuiDFDCMain.DFDCFreeGame.times.text = times.ToString();
        }


        public void SetFreeGameWinGold()
        {
            // Clears the label, then counts from 0 up to scoreWin over 3 s with OutQuint easing;
            // on completion PlayGoldScale pulses the label.
            FuiDFDCMain.DFDCFreeGameWin.freeWinText.text = "";
            double baseScore = 0;
            DOTween.To(
                    delegate() { return baseScore; },
                    delegate(double value)
                    {
                        FuiDFDCMain.DFDCFreeGameWin.freeWinText.text = GoldHelper.ToCommasNumber(value);
                    },
                    scoreWin,
                    3)
                .SetEase(Ease.OutQuint)
                .onComplete = delegate ()
                {
                    SlotsHelper.PlayGoldScale(FuiDFDCMain.DFDCFreeGameWin.freeWinText).Coroutine();
                };

        }

        public override void Dispose()
        {
            // The IsDisposed guard makes repeated calls harmless.
            if (IsDisposed)
                return;
            // The three token sources are cancelled before base.Dispose so that the JP loop and
            // tip loop stop before the view is removed.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            cancellationTokenSource_1?.Cancel();
            cancellationTokenSource_1 = null;
            cancellationTokenSource_Tip?.Cancel();
            cancellationTokenSource_Tip = null;
            base.Dispose();
            RemoveView();
            this.SlotsScrollComponent.Dispose();
            this.SlotsInfo = null;
            // The FSM's token is cancelled before the FSM itself is disposed, so its pending async
            // work stops first.
            this.FSMComponent.cancellationTokenSource?.Cancel();
            this.FSMComponent.cancellationTokenSource = null;
            this.Ai_Component.Dispose();
            this.Ai_Component = null;
            this.FSMComponent.Dispose();
            this.FSMComponent = null;
        }
    }
}
