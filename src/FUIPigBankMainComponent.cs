/*
 * Drives the main screen of a slot game. It builds the FairyGUI view and creates child components
 * for the reels, symbol animations, coin effects, paylines, bonus and free-game screens. It also
 * wires up the bottom-menu buttons. Spins run through FSMComponent states that are set from here.
 * Server results arrive through SetResult/SetFreeGameResult, which compute the derived symbol data
 * once and pass the same lists to the scroll, three-gold and animation components. Reel stops call
 * back through ScrollFinish, and CancellationTokenSources stop the tip and jackpot loops on table
 * change and Dispose.
 */
namespace ETHotfix
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using DG.Tweening;
    using ETModel;
    using FairyGUI;
    using UnityEngine;

    /// <summary>
    /// Owns the view and every child component of this screen. Awake must run before any property
    /// setter is used, because those setters write into Main.
    /// </summary>
    public class FUIPigBankMainComponent : Component
    {
        public PigBank_ChangeBonusGameComponent PigBank_ChangeBonusGameComponent;
        public FUIPigBank_FreeGameComponent     FreeGameComponent;
        /// <summary>
        /// Auto-play settings: unlimited, counted, or until-bonus. OnAutoClickStopButton replaces
        /// it with a fresh instance, so earlier settings do not carry into the next auto run.
        /// </summary>
        public Slots_AutoGame                   autoGame_Info;
        public FUIInGameToolComponent           InGameToolComponent;
        /// <summary>
        /// The bet per spin is the selected rate times this value. For example, a rate of 2 gives
        /// YaFen 100 with the default 50.
        /// </summary>
        public int BaseScore = 50;

        #region 成员定义
        public FUIPigBank_Main                             Main                  { get; set; }
        public FUIPigBank_ScrollComponent                  SlotsScrollComponent  { get; set; }
        /// <summary>
        /// Created in Awake with this component passed in. Handlers here read its IsInBonusGame,
        /// IsInFreeGame and isRunState flags to decide what to do.
        /// </summary>
        public SlotsPigBankFSMComponent                    FSMComponent          { get; set; }
        public AiComponent                                 Ai_Component          { get; set; }
        public FUIPigBank_Bonus_GameComponent              PigBank_Bonus_GameComponent             { get; set; }
        public FUIPigBank_LinesComponent                   PigBank_LinesComponent                  { get; set; }
        public FUIPigBank_Anim_MainComponent               AnimMainComponent                       { get; set; }
        public FUIPigBank_ThreeGold_MainComponent          ThreeGold_MainComponent                 { get; set; }
        public FUIPigBank_LongGoldComponent                LongGoldComponent                       { get; set; }
        public M_Slots_PiggyBanker_Info                    SlotsInfo                               { get; set; }
        /// <summary>
        /// The latest bonus data. ResetBonusGame reads SpinCount, and SetBonusGameInfo() reads
        /// Result and Items[0] from it.
        /// </summary>
        public M_Slots_PiggyBanker_Bonus_Info              PigInfo;
        /// <summary>
        /// Per-spin bonus results. ScrollFinish reads element BonusGameUseNum - 1, so when
        /// BonusGameUseNum is 1 it reads element 0.
        /// </summary>
        public List<M_Slots_PiggyBanker_Bonus_Item>        PigInfo_Result;
        /// <summary>
        /// Derived from each result and handed unchanged to both the scroll and three-gold
        /// components, so the two draw the same coin layout.
        /// </summary>
        public List<E_ThreeGoldPosType>                    ThreeGoldPosTypeInfo;
        public List<E_ThreeGoldTweenPosType>               ThreeGoldTweenPosTypeInfo;
        /// <summary>
        /// Board positions holding symbol value 11, accumulated across bonus spins. CompositePig
        /// passes the whole list to CalculateBonus.
        /// </summary>
        public List<int>                                   PigList;
        public long                                        AwardNoticId          { get; set; }
        /// <summary>
        /// The result that started the current round. BonusFinishResetItems redraws the reels from
        /// it after a bonus ends.
        /// </summary>
        public IList<int> ResetList;

        /// <summary>
        /// The real balance. It changes as soon as a bet or payout is booked, while SelfGold only
        /// shows a tweened copy that catches up later.
        /// </summary>
        public long totalGold;
        /// <summary>
        /// Set only by SetBetState. Begin, auto and upgrade handlers branch on it, and its integer
        /// value selects the Bet_Lock page.
        /// </summary>
        public E_Bet_State E_Bet_State;
        /// <summary>
        /// Ordered bet levels. RateIndex indexes this list, and add/reduce wrap around its ends.
        /// </summary>
        public List<PigBank_Configs> RateConfigs;

        public long scoreWin;

        /// <summary>
        /// Updates the win text before storing the value. Zero or a negative value clears the text
        /// through SetWinGold.
        /// </summary>
        public long ScoreWin
        {
            get
            {
                return this.scoreWin;
            }
            set
            {
                this.SetWinGold(value);
                this.scoreWin = value;
            }
        }

        private long yafen;

        /// <summary>
        /// The stake per spin. The setter writes bottom-menu text, so it needs Main to exist.
        /// </summary>
        public long YaFen
        {
            get
            {
                return this.yafen;
            }
            set
            {
                this.yafen = value;
                GoldHelper.SetGold(this.Main.Slots_BottomMenu.YaFenText, value);
            }
        }

        private long selfGlod;

        /// <summary>
        /// The displayed balance, driven by tweens in _AddGold and snapped to totalGold after bets
        /// and when tweens end.
        /// </summary>
        public long SelfGold
        {
            get
            {
                return this.selfGlod;
            }
            set
            {
                this.selfGlod = value;
                GoldHelper.SetGold(this.Main.GoldAndShop.goldNumText, value);
            }
        }

        public bool isAutoStart            { get; set; }
        /// <summary>
        /// True only from the third speed setting upward. FastIndex 0 and 1 both count as normal
        /// speed.
        /// </summary>
        public bool IsQuickGame
        {
            get
            {
                if (FastIndex > 1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Index into RateConfigs for the current bet level.
        /// </summary>
        public int RateIndex = 0;
        /// <summary>
        /// Index into SlotsHelper.GetTimeScale(). It also selects the page of the fast button.
        /// </summary>
        public int FastIndex = 0;

        /// <summary>
        /// Long press on the begin button that opens the auto-play panel. It fires once after 0.5
        /// seconds of holding.
        /// </summary>
        private LongPressGesture begin_LongPress;

        /// <summary>
        /// Touch id of the begin click. It is passed to Stage.CancelClick when the long press
        /// fires.
        /// </summary>
        private int touchId;

        private long grand;

        public long Grand
        {
            get
            {
                return this.grand;
            }
            set
            {
                GoldHelper.SetGold(this.Main.GrandText, value);
                grand = value;
            }
        }

        private long major;

        public long Major
        {
            get
            {
                return this.major;
            }
            set
            {
                GoldHelper.SetGold(this.Main.MajorText, value);
                major = value;
            }
        }

        /// <summary>
        /// Write-only, with no backing field. SetJp() derives Minor and Mini from the bet rather
        /// than from server data.
        /// </summary>
        public long Minor
        {
            set
            {
                GoldHelper.SetGold(this.Main.MinorText, value);
            }
        }

        public long Mini
        {
            set
            {
                GoldHelper.SetGold(this.Main.MiniText, value);
            }
        }

        /// <summary>
        /// The newest jackpot values. SetGrandAndMajorJp polls these and tweens the displayed
        /// Major/Grand toward them.
        /// </summary>
        private long                               CachMajor;
        private long                               CachGrand;

        /// <summary>
        /// True once a spin result has been applied. The stop button becomes active only when this
        /// and isDelayOver are both true.
        /// </summary>
        private bool                               isCanStop;
        /// <summary>
        /// Set by ReloadInit when the game resumes after a reconnect.
        /// </summary>
        public  bool                               IsReconnectFreeGame;

        /// <summary>
        /// Owns the idle-tip loop and the delayed tip. Each new tip state cancels the previous
        /// source.
        /// </summary>
        private CancellationTokenSource            cancellationTokenSource_Tip;
        private CancellationTokenSource            cancellationTokenSource_1;
        /// <summary>
        /// Owns the running jackpot polling loop. SetJp(major, grand) replaces it, so only one loop
        /// runs at a time.
        /// </summary>
        private CancellationTokenSource            cancellationTokenSource_Jp;
        #endregion

        /// <summary>
        /// Rate of the selected bet level, written by SetBetState and ReloadInit.
        /// </summary>
        public long CurrentGoldRate;
        public ParticleSystem Gold_Effect;
        public ParticleSystem Star_Effect;

        /// <summary>
        /// The running balance count-up tween. It is completed with Kill(true) before a new one
        /// starts, which fires its onComplete snap.
        /// </summary>
        private Tweener                            ScoreTweener;
        #region AwAke
        /// <summary>
        /// Order matters here. The view is created first, then the child components that need parts
        /// of Main, then the button handlers, and Init and the ScrollFinish callback only after all
        /// components exist.
        /// </summary>
        public void Awake()
        {
            // Every later step reads parts of Main, so this must come first.
            this.CreateView();

            SlotsPigBankBounsHelper.SetBounsConfigs();

            this.cancellationTokenSource_1 = new CancellationTokenSource();

            this.autoGame_Info = new Slots_AutoGame();
            this.PigList = new List<int>();
            this.SlotsInfo = new M_Slots_PiggyBanker_Info();
            this.PigInfo = new M_Slots_PiggyBanker_Bonus_Info();
            this.RateConfigs = PigBankEnumDefine.GetConfigs();
            this.PigInfo_Result = new List<M_Slots_PiggyBanker_Bonus_Item>();
            this.ThreeGoldPosTypeInfo = new List<E_ThreeGoldPosType>();
            this.ThreeGoldTweenPosTypeInfo = new List<E_ThreeGoldTweenPosType>();
            //MainScroll
            this.SlotsScrollComponent = ComponentFactory.Create<FUIPigBank_ScrollComponent, FUIPigBank_SlotsScroll>(Main.MainScroll);
            //动画效果
            this.AnimMainComponent = ComponentFactory.Create<FUIPigBank_Anim_MainComponent, FUIPigBank_Anim_Main, FUIPigBank_ScrollComponent>(this.Main.MainAnim, this.SlotsScrollComponent);
            // 三金币效果
            this.ThreeGold_MainComponent = ComponentFactory.Create<FUIPigBank_ThreeGold_MainComponent, FUIPigBank_ThreeGold, FUIPigBank_ScrollComponent>(this.Main.MainThreeGold.Main, this.SlotsScrollComponent);
            // 长金币效果
            this.LongGoldComponent = ComponentFactory.Create<FUIPigBank_LongGoldComponent, FUIPigBank_LongGold, FUIPigBank_ScrollComponent>(this.Main.MainLongGoldScroll, this.SlotsScrollComponent);
            // 线效果
            this.PigBank_LinesComponent = ComponentFactory.Create<FUIPigBank_LinesComponent, FUIPigBank_Lines>(this.Main.Lines);

            // The state machine receives this component, so it is created only after the reel and
            // effect components it may use.
            this.FSMComponent = ComponentFactory.Create<SlotsPigBankFSMComponent, FUIPigBankMainComponent>(this);
            // Bonus游戏背景
            this.PigBank_Bonus_GameComponent = ComponentFactory.Create<FUIPigBank_Bonus_GameComponent, FUIPigBank_Bonus_Game>(this.Main.MainBounsGame);
            // piggy bank coins replacing Fatty in the center of screen(下面动画)
            this.PigBank_ChangeBonusGameComponent = ComponentFactory.Create<PigBank_ChangeBonusGameComponent, FUIPigBank_ChangeBonusGame>(Main.BonusGameChange);
            // freegame背景
            this.FreeGameComponent = ComponentFactory.Create<FUIPigBank_FreeGameComponent, FUIPigBank_FreeGame>(Main.FreeGame);
            // ai的弹窗
            this.Ai_Component = this.Main.AddComponent<AiComponent>();
            // 自动游戏开始
            this.Main.AddComponent<PigBankAutoGameComponent>();
            // 添加设置页面
            this.InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(Main.Menu);
            //添加抽水掉落
            Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(Main.DropGoods);

            this.Main.Slots_BottomMenu.Btn_Stop.onClick.Add(this.OnClickStopButton);
            this.Main.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);
            this.Main.Slots_BottomMenu.Btn_Add.onClick.Add(this.OnClickAddYaFenButton);
            this.Main.Slots_BottomMenu.Btn_Reduce.onClick.Add(this.OnClickReduceYaFenButton);
            this.Main.Slots_BottomMenu.Btn_Help.onClick.Add(this.OnClickHelpButton);
            this.Main.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(this.OnAutoClickStopButton);
            this.Main.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(this.OnClickMaxYaFenButton);
            this.Main.GoldAndShop.Btn_shop.onClick.Add(this.OnClickShopButton);
            this.Main.Slots_BottomMenu.Btn_fast.self.onClick.Add(this.OnClickFastButton);
            this.Main.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(this.OnClickFastLockButton);

            this.Main.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(this.OnClickUpButton);

            // Holding begin for 0.5 seconds opens the auto-play panel instead of spinning. once
            // means the action fires a single time per press.
            this.begin_LongPress = new LongPressGesture(this.Main.Slots_BottomMenu.begin);
            this.begin_LongPress.trigger = 0.5f;
            this.begin_LongPress.once = true;
            this.begin_LongPress.onAction.Add(this.OnShowAutoGameSelectView);
            // Starts at normal speed and applies the matching Time.timeScale and transition scale.
            this.FastIndex = 0;
            this.SetTimeScale();
            this.SetTransitionScale();
            // 初始化
            this.Init();

            // Runs each time a reel stops, with idx as that reel's index.
            this.SlotsScrollComponent.ScrollFinish = (idx) =>
            {
                // During a bonus, a stop only checks the stopped column for new symbol-11 hits
                // against the current bonus spin's result. No win animations or sounds play.
                if (this.FSMComponent.IsInBonusGame)//bonus
                {
                    this.SetBonusGameInfo(this.PigInfo_Result[this.FSMComponent.BonusGameUseNum - 1].Result, idx);
                }
                else
                {
                    // Outside a bonus, the stopped reel triggers its symbol animations, its coin
                    // tween and the bank/pig sounds.
                    this.AnimMainComponent.SetData(idx);

                    this.ThreeGold_MainComponent.TweenPos(idx, this.FSMComponent.IsInFreeGame);
                    this.PlayMusic(idx);
                }
                // The reel with index 4 ends the spin. In free games the three-gold layer moves up
                // first, and then the FSM moves to its scroll-finish state.
                if (idx == 4)
                {
                    if (FSMComponent.IsInFreeGame)
                    {
                        this.ThreeGold_MainComponent.UpPos();
                    }
                   
                    this.FSMComponent.SetState(this.FSMComponent.ScrollFinish_State);
                }
            };
			
            //添加GM
            if (WebConfigComponent.Instance.WebConfig.TestOrder == 0)
            {
                this.Main.Btn_GM.visible = true;
                this.Main.Btn_GM.onClick.Add(() =>
                {
                    Game.Scene.GetComponent<FUIPigBankTestComponent>().Show();
                });
            }
            this.SetParticle();
        }
        #endregion

        #region 生成View与移除View相关
        /// <summary>
        /// Builds the full-screen main view and registers it with FUIComponent.
        /// </summary>
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            this.Main = FUIPigBank_Main.CreateInstance();
            // RemoveView looks the view up by this exact name, so the two must match.
            this.Main.Name = "PigBank_Main";
            this.Main.MakeFullScreenAndCenter();
            fuiComponent.Add(this.Main, true);
        }
        #endregion

        #region 切换场景
        /// <summary>
        /// Resets the screen when switching tables. It cancels the FSM's pending work, stops every
        /// animation and line effect, and then reinitialises the reels.
        /// </summary>
        public void ChangeTableRefreshInfo()
        {
            this.SetGameInfo();
            this.SetTipText(E_Slots_TipState.Begin);

            // Cancelling first stops FSM async steps from acting on components that are being
            // reset.
            this.FSMComponent.cancellationTokenSource?.Cancel();
            this.AnimMainComponent.Reset();
            this.SlotsScrollComponent.StopAllMovie();
            this.PigBank_LinesComponent.StopPlay();
            this.ThreeGold_MainComponent.Reset(false);

            this.SlotsScrollComponent.Init();
        }
        #endregion

        #region 界面初始化

        /// <summary>
        /// Sets up the idle screen. It shows the table name, clears the win, enables the begin and
        /// bet buttons, and applies the speed-button lock.
        /// </summary>
        public void Init()
        {
            SetGameInfo();
            ScoreWin = 0;
            ReadyBegin();
            RefreshFastState();
        }
        #endregion

        #region particle
        /// <summary>
        /// Loads the coin and star effect assets and wraps them in GoWrapper holders placed in the
        /// FairyGUI view. The coin effect stays hidden until PlayParticle(false) is called.
        /// </summary>
        public void SetParticle()
        {
            GameObject effectAssect = SlotsPigBankHelper.GetEffectAssect("Fx_coin_piggy");
			Gold_Effect = effectAssect.gameObject.GetComponent<ParticleSystem>();
            this.Main.gold_effect.SetNativeObject(new GoWrapper(effectAssect));
            this.Main.gold_effect.visible = false;
			GameObject starAssect = SlotsPigBankHelper.GetEffectAssect("Fx_stars");
			Star_Effect = starAssect.gameObject.GetComponent<ParticleSystem>();
            this.Main.star_effect.SetNativeObject(new GoWrapper(starAssect));
        }

       /// <summary>
       /// With isStop true it only hides the coin holder and returns. With false it shows the
       /// holder and restarts the particle system.
       /// </summary>
       public void PlayParticle(bool isStop)
        {
            if (isStop)
            {
               this.Main.gold_effect.visible = false;
                return;
            }

            this.Main.gold_effect.visible = true;
            Gold_Effect.Play();
        }

        public void PlayStar()
        {
            Star_Effect.Play();
        }
        #endregion

        #region VIP，等级升级后解锁按钮

        /// <summary>
        /// The speed button is unlocked when the player has any VIP level or has reached the level
        /// limit for slot speed-up. Otherwise the locked button is shown in its place.
        /// </summary>
        public void RefreshFastState()
        {
            if (VIPHelper.GetVipLv() > 0 || LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
            {
                Main.Slots_BottomMenu.Btn_fast.Visible = true;
                Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
                Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
            }
            else
            {
                Main.Slots_BottomMenu.Btn_fast.Visible = false;
                Main.Slots_BottomMenu.Btn_fast_lock.Visible = true;
            }
        }

        /// <summary>
        /// Unlocks speed on VIP gain. It also re-evaluates the bet state, because bet levels unlock
        /// by VIP level.
        /// </summary>
        public void Vip_Up()
        {
            if (VIPHelper.GetVipLv() > 0)
            {
                Main.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                Main.Slots_BottomMenu.Btn_fast.self.enabled = true;
                Main.Slots_BottomMenu.Btn_fast.Visible = true;
            }
            // Recomputes lock state and tip text for the current RateIndex under the new VIP
            // level.
            SetBetState();
        }

        /// <summary>
        /// Unlocks speed when the player level reaches the limit. Bet locks are not re-evaluated
        /// here.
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
        /// Bet levels with a BindLimit depend on bind state, so binding recomputes the bet state.
        /// </summary>
        public void BindSuccess()
        {
            SetBetState();
        }
        #endregion

        #region 重连

        /// <summary>
        /// Restores a free game after a reconnect. It restores win, rate, bet and free-game
        /// counters from info, redraws the last board if one was sent, and locks the bet buttons.
        /// </summary>
        public void ReloadInit(SlotsReconnectInfo info)
        {
            ScoreWin = info.Gold;
            CurrentGoldRate = info.Bet;
            // Bet = BaseScore × server rate. For example, 50 × 2 = 100.
            YaFen = BaseScore * CurrentGoldRate;//押分
            IsReconnectFreeGame = true;
            FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;// 总次数
            FSMComponent.FreeGameUseNum = info.UsedCount;//已经玩的第几局

            // An empty result list leaves the reels as they are. Otherwise the same list feeds the
            // reel, coin and animation components.
            if (info.Result.Count>0)
            {
                ResetList = info.Result;
                FSMComponent.SlotsPigBankResult = SlotsPigBankHelper.Calculate(info.Result);
                ThreeGoldPosTypeInfo = SlotsPigBankHelper.GetGoldTypeForFreeGame(info.Result);//三金币效果
                PigBank_Bonus_GameComponent.Reset();
                this.SlotsScrollComponent.Reload(new List<int>(info.Result), ThreeGoldPosTypeInfo);
                this.ThreeGold_MainComponent.Reload(ResetList, ThreeGoldPosTypeInfo);
                AnimMainComponent.Reload(ResetList);
            }
            // Bet buttons stay disabled until ReadyBegin re-enables them.
            DisableAllButton();
            if (info.IsHaveSelectTimes)
            {
                this.SetBeginControl(E_Slots_BeginState.FreeGame);
                this.Main.State.selectedIndex = 1;
                // Shows remaining over total free spins. For example, 10 total with 3 used reads
                // "7/10".
                this.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum, FSMComponent.TotalFreeGameCount);
            }
            else
            {
                this.SetBeginControl(E_Slots_BeginState.StopNoClick);

            }
            this.SlotsScrollComponent.SetFreeGameSymbol();
            SetTipText(E_Slots_TipState.Win);
        }

        /// <summary>
        /// Enters the free-game state directly if the reconnect info has select times, and
        /// otherwise enters the free-game selection state.
        /// </summary>
        public void Reload(SlotsReconnectInfo info)
        {
            if (info.IsHaveSelectTimes)
            {
                this.FSMComponent.SetState(this.FSMComponent.FreeGame_State);
            }
            else
            {
                this.FSMComponent.SetState(this.FSMComponent.FreeGameSelect_State);
            }
        }
        #endregion

        #region 音效
        /// <summary>
        /// Plays sounds for the three slots of the stopped reel, positions index*3 to index*3+2.
        /// For example, reel 2 checks 6, 7 and 8.
        /// </summary>
        private void PlayMusic(int index)
        {
            bool isPig = false;
            for (int i = index * 3; i < 3 * index + 3; i++)
            {
                if (FSMComponent.SlotsPigBankResult.bank.Contains(i))
                {
                    // Each bank hit increments HaveAppearBankCount before building the name, so
                    // successive banks play sound 1, 2, 3 and so on.
                    MusicSoundComponent.Instance.PlaySound("sound_pigbank_bank_" + ++FSMComponent.HaveAppearBankCount);
                }

                // The pig-fall sound plays at most once per reel, however many pig positions it
                // has.
                if (FSMComponent.SlotsPigBankResult.pig.Contains(i) && !isPig)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_pigbank_pigFall");
                    isPig = true;
                }
            }
        }
        #endregion

        #region 信息表

        private void SetGameInfo()
        {
            Main.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        /// <summary>
        /// Makes the free-game counter transition follow the shared slots time scale.
        /// </summary>
        private void SetTransitionScale()
        {
            Main.Slots_BottomMenu.FreeGame.add.timeScale = SlotsHelper.SlotsTimeScale;
        }
        #endregion

        #region 赢取分数

        /// <summary>
        /// Positive wins are formatted into the win text. Zero or negative values blank it.
        /// </summary>
        private void SetWinGold(long value)
        {
            if (value > 0)
            {
                GoldHelper.SetGold(Main.Slots_BottomMenu.WinText, value);
            }
            else
            {
                Main.Slots_BottomMenu.WinText.text = "";
            }
        }
        #endregion

        #region 下注与派彩
        /// <summary>
        /// Waits 200 ms, then completes any running count tween and shows the balance that already
        /// has the bet taken off.
        /// </summary>
        private async ETVoid _YaFenCallBack()
        {
            await TimerComponent.Instance.WaitAsync(200);
            ScoreTweener?.Kill(true);
            SelfGold = totalGold;
        }

        /// <summary>
        /// Deducts the bet from the real balance at once. The visible balance follows after a
        /// delay.
        /// </summary>
        public void YaFenCallBack()
        {
            totalGold -= YaFen;
            _YaFenCallBack().Coroutine();
        }

        /// <summary>
        /// Animates the displayed balance up by gold over 0.5 seconds at linear speed, after a 100
        /// ms wait.
        /// </summary>
        private async ETVoid _AddGold(long gold)
        {
            await TimerComponent.Instance.WaitAsync(100);
            ScoreTweener?.Kill(true);
            // The tween starts from what is currently shown, not from totalGold.
            double work = SelfGold;
            double dest = work + gold;
            ScoreTweener = DOTween.To(() => work, (value) => SelfGold = (long)value, dest, 0.5f).SetEase(Ease.Linear);
            // On completion the display snaps to totalGold, so it ends on the booked balance.
            ScoreTweener.onComplete = () =>
            {
                SelfGold = totalGold;
            };
        }

        /// <summary>
        /// Books the payout at once. It also rechecks whether the balance now covers the bet, which
        /// can lift GoldNoEnough.
        /// </summary>
        public void AddGold(long gold)
        {
            totalGold += gold;
            _AddGold(gold).Coroutine();
            this.SetBetState();
        }

        #endregion

        #region Begin，结算按钮与显示
        /// <summary>
        /// Returns the begin button to its idle page and re-enables bet buttons. The idle tip is
        /// shown only when there is no win left on display.
        /// </summary>
        public void ReadyBegin()
        {
            SetBeginControl(E_Slots_BeginState.Begin);
            if (this.ScoreWin == 0)
            {
                this.SetTipText(E_Slots_TipState.Begin);
            }
            this.OpenAllButton();
        }

        /// <summary>
        /// Closes the auto-play panel if it is open (page 1).
        /// </summary>
        public void CloseAIView()
        {
            if (this.Main.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                this.Main.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }
        #endregion

        #region 设置Jp，倍率与元宝数量
        /// <summary>
        /// Initial sync from the server. It sets both real and shown gold, picks the rate, and
        /// sends a bet switch because isSwitch is true.
        /// </summary>
        public void SetJpAndGold(long gold, int index, long major, long grand)
        {
            this.SelfGold = gold;
            this.totalGold = gold;
            this.RateIndex = index;
            this.SetBetState(true);
            this.SetJp(major, grand);
            // Mini and Minor depend on YaFen, so they are set after SetBetState has computed the
            // bet.
            this.SetJp();
        }

        /// <summary>
        /// Mini = 10 × bet and Minor = 50 × bet. For example, YaFen 100 shows 1000 and 5000.
        /// </summary>
        public void SetJp()
        {
            this.Mini = this.YaFen * 10;
            this.Minor = this.YaFen * 50;
        }
        #endregion

        #region 符号切换，补间的结果填充
        public void SetNormalSymbol()
        {
            this.SlotsScrollComponent.SetNormalSymbol();
        }

        public void SetFreeGameSymbol()
        {
            this.SlotsScrollComponent.SetFreeGameSymbol();
        }

        #region 填充结果

        /// <summary>
        /// State 0 means the spin succeeded. Type picks the handling: 0 and 2 draw a normal result,
        /// and 1 starts a bonus from PigInfo.
        /// </summary>
        public void SetResult(int state, M_Slots_PiggyBanker_Info slotsInfo, int Type, M_Slots_PiggyBanker_Bonus_Info PigInfo)
        {
            if (state == 0)
            {
                // Marks the result as present. The stop button then enables now or when
                // DelayOpenStop finishes.
                this.SetCanStop(true);
                if (Type == 0)
                {
                    //正常
                    this.SetResult(slotsInfo);
                }
                else if (Type == 1)
                {
                    //启动bonus
                    this.AwardNoticId = PigInfo.AwardNoticeId;
                    this.SetResultForBonus(PigInfo);
                }
                else if (Type == 2)
                {
                    //正常中了bonus
                    this.SetResult(slotsInfo);
                }
            }
            else
            {
                // A non-zero state shows a network error dialog whose only button leaves the game.
                FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong, () => { InGameToolHelper.LeaveGame(true); });

            }
        }

        /// <summary>
        /// Same as SetResult for free spins. The award notice id is stored for every successful
        /// type, and Type 1 means a bonus started inside the free game.
        /// </summary>
        public void SetFreeGameResult(int state, M_Slots_PiggyBanker_Info slotsInfo, long awardNoticeId, int Type, M_Slots_PiggyBanker_Bonus_Info PigInfo)
        {
            if (state == 0)
            {
                this.AwardNoticId = awardNoticeId;
                if (Type == 0)
                {
                    this.SetResultForFreeGame(slotsInfo);
                }
                else if (Type == 1)
                {
                    //freeGame中启动了bonusgame
                    this.SetResultForBonus(PigInfo);
                }
            }
            else
            {
                FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong, () => { InGameToolHelper.LeaveGame(true); });

            }
        }

        /// <summary>
        /// Called after a manual stop. It marks the delay as over and shows the unclickable stop
        /// page.
        /// </summary>
        public void OpenStop()
        {
            this.isDelayOver = true;
            this.SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        private bool isDelayOver;
        /// <summary>
        /// Waits the given time, then enables stop (or the auto page) only if a result has already
        /// arrived. Otherwise SetCanStop(true) enables it later.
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
                }
                else
                {
                    this.SetBeginControl(E_Slots_BeginState.Stop);
                }
            }
        }

        /// <summary>
        /// The stop button is enabled only after both the result and the short delay, whichever
        /// comes last.
        /// </summary>
        public void SetCanStop(bool iscanStop)
        {
            this.isCanStop = iscanStop;
            if (!this.isCanStop)
            {
                // Resets the delay flag and starts a 50-unit wait, so stop cannot be pressed right
                // at spin start.
                this.isDelayOver = false;

                this.SetBeginControl(E_Slots_BeginState.StopNoClick);
                DelayOpenStop(50).Coroutine();
            }
            else
            {
                // If the delay already ended before the result came, the button is enabled here
                // instead of in DelayOpenStop.
                if (this.isDelayOver)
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
        }

        /// <summary>
        /// Leaves the bonus screen and redraws reels, coins and animations from ResetList, the
        /// board that started the round.
        /// </summary>
        public void BonusFinishResetItems()
        {
            this.PigBank_Bonus_GameComponent.Reset();
            this.SlotsScrollComponent.Reload(ResetList, ThreeGoldPosTypeInfo);
            this.ThreeGold_MainComponent.Reload(ResetList, ThreeGoldPosTypeInfo);
            AnimMainComponent.Reload(ResetList);
        }

        /// <summary>
        /// Prepares a bonus triggered by a spin. The triggering board goes to ResetList and is
        /// drawn now, and items from index 1 on are queued as the bonus spins.
        /// </summary>
        public void SetResultForBonus(M_Slots_PiggyBanker_Bonus_Info info)
        {
            PigInfo = info;
            this.SlotsInfo = new M_Slots_PiggyBanker_Info();
            PigInfo_Result = new List<M_Slots_PiggyBanker_Bonus_Item>();
            ResetList = PigInfo.Result;
            // Items[0] is not queued. SetBonusGameInfo() uses Items[0].Result to reload the reels
            // when the bonus starts.
            for (int i = 1; i < this.PigInfo.Items.count; i++)
            {
                this.PigInfo_Result.Add(this.PigInfo.Items[i]);
            }

            FSMComponent.SlotsPigBankResult = SlotsPigBankHelper.Calculate(this.PigInfo.Result);

            // Coin layout rules differ inside a free game, so the helper is chosen by
            // IsInFreeGame.
            if (FSMComponent.IsInFreeGame)
            {
                this.ThreeGoldPosTypeInfo = SlotsPigBankHelper.GetGoldTypeForFreeGame(this.PigInfo.Result);
            }
            else
            {
                this.ThreeGoldPosTypeInfo = SlotsPigBankHelper.GetGoldType(this.PigInfo.Result);
            }
            this.ThreeGoldTweenPosTypeInfo = SlotsPigBankHelper.GetGoldTweenType(this.ThreeGoldPosTypeInfo, FSMComponent.IsInFreeGame);

            this.SlotsScrollComponent.SetResult(this.PigInfo.Result, this.ThreeGoldPosTypeInfo, this.ThreeGoldTweenPosTypeInfo);
            this.ThreeGold_MainComponent.SetResult(this.PigInfo.Result, this.ThreeGoldPosTypeInfo, this.ThreeGoldTweenPosTypeInfo);
            AnimMainComponent.SetResult(this.PigInfo.Result);
        }

        /// <summary>
        /// Bonus picked from the selection screen. All items, including index 0, are queued, and
        /// the bonus screen opens at once with FreeBonusGameCount set to 1.
        /// </summary>
        public void SetResultForSelectBonus(M_Slots_PiggyBanker_Bonus_Info info)
        {
            PigInfo = info;
            this.SlotsInfo = new M_Slots_PiggyBanker_Info();
            PigInfo_Result = new List<M_Slots_PiggyBanker_Bonus_Item>();
            PigList = new List<int>();
            for (int i = 0; i < this.PigInfo.Items.count; i++)
            {
                this.PigInfo_Result.Add(this.PigInfo.Items[i]);
            }

            this.FSMComponent.FreeBonusGameCount = 1;

            ResetBonusGame();
            this.SlotsScrollComponent.SetBonusGameItem();
            FreeGameComponent.PlayScreen(1);
        }


        /// <summary>
        /// Switches to the free-game screen. It stops the FSM's pending work and all effects, then
        /// sets page 1 and free-game symbols.
        /// </summary>
        public void SetResultForSelectFreeGame()
        {
            this.FSMComponent.cancellationTokenSource?.Cancel();
            this.AnimMainComponent.Reset();
            this.SlotsScrollComponent.StopAllMovie();
            this.PigBank_LinesComponent.StopPlay();
            this.ThreeGold_MainComponent.Reset(false);
            this.Main.State.selectedIndex = 1;
            this.SetFreeGameSymbol();
            this.Main.FreeGame_Times.Visible = true;
            FreeGameComponent.PlayScreen(0);
        }

        /// <summary>
        /// Normal spin result. It computes the win data and coin layout once and passes the same
        /// lists to all three components. The tween flag is false here and true in
        /// SetResultForFreeGame.
        /// </summary>
        public void SetResult(M_Slots_PiggyBanker_Info info)
        {
            this.SlotsInfo = info;
            ResetList = SlotsInfo.Result;
            this.FSMComponent.SlotsPigBankResult = SlotsPigBankHelper.Calculate(this.SlotsInfo.Result);
            this.ThreeGoldPosTypeInfo = SlotsPigBankHelper.GetGoldType(this.SlotsInfo.Result);//三金币效果
            this.ThreeGoldTweenPosTypeInfo = SlotsPigBankHelper.GetGoldTweenType(this.ThreeGoldPosTypeInfo, false);
            this.SlotsScrollComponent.SetResult(this.SlotsInfo.Result, this.ThreeGoldPosTypeInfo, this.ThreeGoldTweenPosTypeInfo);
            this.ThreeGold_MainComponent.SetResult(this.SlotsInfo.Result, this.ThreeGoldPosTypeInfo, this.ThreeGoldTweenPosTypeInfo);
            AnimMainComponent.SetResult(this.SlotsInfo.Result);
        }

        /// <summary>
        /// Free-spin variant of SetResult. It uses the free-game coin layout helper and tween
        /// rules.
        /// </summary>
        public void SetResultForFreeGame(M_Slots_PiggyBanker_Info info)
        {
            this.SlotsInfo = info;
            ResetList = SlotsInfo.Result;
            this.FSMComponent.SlotsPigBankResult = SlotsPigBankHelper.Calculate(this.SlotsInfo.Result);
            this.ThreeGoldPosTypeInfo = SlotsPigBankHelper.GetGoldTypeForFreeGame(this.SlotsInfo.Result);//三金币效果
            this.ThreeGoldTweenPosTypeInfo = SlotsPigBankHelper.GetGoldTweenType(this.ThreeGoldPosTypeInfo, true);
            this.SlotsScrollComponent.SetResult(this.SlotsInfo.Result, this.ThreeGoldPosTypeInfo, this.ThreeGoldTweenPosTypeInfo);
            this.ThreeGold_MainComponent.SetResult(this.SlotsInfo.Result, this.ThreeGoldPosTypeInfo, this.ThreeGoldTweenPosTypeInfo);
            AnimMainComponent.SetResult(this.SlotsInfo.Result);
        }
        #endregion


        /// <summary>
        /// Starts a triggered bonus. It collects every position of symbol 11 on the triggering
        /// board into a new PigList, opens the bonus screen, loads Items[0].Result, and places the
        /// initial pigs.
        /// </summary>
        public void SetBonusGameInfo()
        {
            this.PigList = new List<int>();
            for (int i = 0; i < PigInfo.Result.count; i++)
            {
                if (PigInfo.Result[i] == 11)
                {
                    this.PigList.Add(i);
                }
            }

            // Set before ResetBonusGame, which reads it for the counter text.
            this.FSMComponent.FreeBonusGameCount = 0;
            this.ResetBonusGame();

            this.SlotsScrollComponent.ReloadBonusItem(this.PigInfo.Items[0].Result);
            this.PigBank_Bonus_GameComponent.CreateSinglePig(this.PigList, false);
        }

        /// <summary>
        /// Common bonus screen setup. It stops effects, switches to page 2, plays bonus music,
        /// shows the bonus counter, and resets BonusGameUseNum to 0.
        /// </summary>
        private void ResetBonusGame()
        {
            this.AnimMainComponent.Reset();
            this.SlotsScrollComponent.StopAllMovie();
            this.PigBank_LinesComponent.StopPlay();
            this.ThreeGold_MainComponent.Reset(true);
            this.Main.State.selectedIndex = 2;
            MusicSoundComponent.Instance.PlayMusic("bg_pigbank_bonusGame");
            this.Main.BonusGame_Times.Visible = true;
            this.Main.FreeGame_Times.Visible = false;
            this.SlotsScrollComponent.SetBonusGame();
            this.FSMComponent.TotalBonusGameCount = PigInfo.SpinCount;
            this.FSMComponent.BonusGameUseNum = 0;
            this.Main.BonusGame_Times.Times.text = this.FSMComponent.TotalBonusGameCount.ToString();
            // Label is (TotalBonusGameCount + FreeBonusGameCount -
            // BonusGameUseNum)/TotalBonusGameCount. For example, SpinCount 3 with
            // FreeBonusGameCount 0 shows "3/3".
            this.Main.Slots_BottomMenu.FreeGame.self.text = string.Format("{0}/{1}", this.FSMComponent.TotalBonusGameCount + this.FSMComponent.FreeBonusGameCount - this.FSMComponent.BonusGameUseNum, this.FSMComponent.TotalBonusGameCount);
        }

        /// <summary>
        /// True if any position in result holds symbol value 11.
        /// </summary>
        public bool GetBoolHavePig(IList<int> result)
        {
            if (result.Contains(11))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads column index of a board stored as three rows of five. For example, index 2 reads
        /// positions 2, 7 and 12.
        /// </summary>
        public void SetBonusGameInfo(IList<int> result, int index)
        {
            List<int> pigItems = new List<int>();
            List<int> tempPigItems = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                pigItems.Add(result[i * 5 + index]);
            }

            // Converts a row hit back to a board position with the same i * 5 + index formula. For
            // example, a hit in row 1 of column 2 gives 7.
            for (int i = 0; i < pigItems.Count; i++)
            {
                if (pigItems[i] == 11)
                {
                    tempPigItems.Add(i * 5 + index);
                }
            }

            // New pigs are created only for this column. They are also added to PigList so
            // CompositePig sees the total.
            if (tempPigItems.Count > 0)
            {
                this.PigList.AddRange(tempPigItems);
                this.PigBank_Bonus_GameComponent.CreateSinglePig(tempPigItems, true);
            }
        }

        /// <summary>
        /// Merges all collected pigs using the bonus computed from every position in PigList.
        /// </summary>
        public void CompositePig()
        {
            this.PigBank_Bonus_GameComponent.Composite(SlotsPigBankBounsHelper.CalculateBonus(this.PigList));
        }
        #endregion

        #region 自动开始的按钮类型
        /// <summary>
        /// Starts auto play only when the bet state is Normal. Locked or short states show the same
        /// popups as the begin button, and the settings are then left unchanged.
        /// </summary>
        public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus = false)
        {
            switch (E_Bet_State)
            {
                case E_Bet_State.Normal:
                    this.autoGame_Info.UnLimit = UnLimit;
                    this.autoGame_Info.Times = times;
                    this.autoGame_Info.UnitlBonus = unitlBonus;
                    this.SetBeginControl(E_Slots_BeginState.Auto);
                    this.FSMComponent.SetState(this.FSMComponent.AutoStart_State);
                    RfreshAutoGameInfo();
                    break;
                case E_Bet_State.LockWithVip:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);
                    break;
                case E_Bet_State.LockWithVipAndBind:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);
                    Game.EventSystem.Run("ShowView_BindAward");
                    break;
                case E_Bet_State.GoldNoEnough:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, totalGold < VIPHelper.ReliefLimit);
                    break;
            }
        }

        /// <summary>
        /// Called as each auto spin starts. Only counted mode uses up a spin, and unlimited and
        /// until-bonus modes keep their count.
        /// </summary>
        public void AutoGameBeginCallBack()
        {
            if (!this.autoGame_Info.UnLimit && !this.autoGame_Info.UnitlBonus)
            {
                this.autoGame_Info.Times--;
            }

            RfreshAutoGameInfo();
        }
        #endregion

        #region 按键相关
        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run(EventIdType.ShowView_Shop);
        }

        /// <summary>
        /// Ignored while the shared Slots_Spin lock cannot be entered or the FSM is running a
        /// state, which keeps a spin from starting twice.
        /// </summary>
        public void OnClickBeginButton(EventContext context)
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter(MutexEnum.Slots_Spin.ToString(), 100)
                || this.FSMComponent.isRunState)
            {
                return;
            }
            this.CloseAIView();
            // Saved so a long press can cancel the click it belongs to.
            this.touchId = context.inputEvent.touchId;
            switch (E_Bet_State)
            {
                case E_Bet_State.Normal:
                    this.FSMComponent.SetState(this.FSMComponent.Start_state);
                    break;
                case E_Bet_State.LockWithVip:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);
                    break;
                case E_Bet_State.LockWithVipAndBind:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);
           
                    Game.EventSystem.Run("ShowView_BindAward");
                    break;
                case E_Bet_State.GoldNoEnough:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, totalGold < VIPHelper.ReliefLimit);
                    break;
            }
        }

        /// <summary>
        /// Works only while a result is present. It stops reels at once and clears the flag so a
        /// second press does nothing.
        /// </summary>
        public void OnClickStopButton()
        {
            if (this.isCanStop)
            {
                this.SlotsScrollComponent.StopImmediately();
                this.isCanStop = false;
                this.OpenStop();
            }
        }

        /// <summary>
        /// Cancels the pending click of that touch, so releasing after the long press does not also
        /// start a spin, and then opens the auto panel.
        /// </summary>
        private void OnShowAutoGameSelectView()
        {
            Stage.inst.CancelClick(touchId);
            this.Main.Slots_BottomMenu.Auto.selectedIndex = 1;
        }

        /// <summary>
        /// Ends auto play. It resets the settings, stops the AI and shows the unclickable stop
        /// page.
        /// </summary>
        public void OnAutoClickStopButton()
        {
            autoGame_Info = new Slots_AutoGame();
            this.isAutoStart = false;
            this.Ai_Component.StopAi();
            this.SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        #region 底部文本提示
        private bool isLoopIdelTip = false;
        /// <summary>
        /// Controls the bottom tip area. Begin starts the rotating idle tip, Scroll shows the spin
        /// tip after an optional delay, and AutoNoWin and Win stop any pending tip work.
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
                    // The old source is cancelled before a new one is made, so only one loop or
                    // delay can change the tip text.
                    this.cancellationTokenSource_Tip?.Cancel();
                    this.cancellationTokenSource_Tip = new CancellationTokenSource();
                    this.isLoopIdelTip = true;
                    BeginLoopIdelTip(0, cancellationTokenSource_Tip.Token).Coroutine();
                    break;
                case E_Slots_TipState.Scroll:
                    this.isLoopIdelTip = false;
                    this.cancellationTokenSource_Tip?.Cancel();
                    this.cancellationTokenSource_Tip = new CancellationTokenSource();
                    DelaySetTip(cancellationTokenSource_Tip.Token).Coroutine();
                    break;
                case E_Slots_TipState.AutoNoWin:
                    cancellationTokenSource_Tip?.Cancel();
                    this.isLoopIdelTip = false;
                    Main.Slots_BottomMenu.TipText.visible = true;
                    Main.Slots_BottomMenu.WinText.visible = false;
                    Main.Slots_BottomMenu.winTip.visible = false;
                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    break;
                case E_Slots_TipState.Win:
                    cancellationTokenSource_Tip?.Cancel();
                    this.isLoopIdelTip = false;
                    Main.Slots_BottomMenu.TipText.visible = false;
                    Main.Slots_BottomMenu.WinText.visible = true;
                    Main.Slots_BottomMenu.winTip.visible = true;
                    break;
            }
        }


        /// <summary>
        /// Waits before showing the spinning tip so a pending win stays visible.
        /// </summary>
        private async ETVoid DelaySetTip(CancellationToken cancellationToken)
        {
            long time = 0;
            if (this.SlotsInfo != null)
            {
                // With a win, the wait is 500 / Time.timeScale ms with a floor of 250. At scale 1
                // that is 500 ms, and at scale 4 it would be 125, so 250 is used. Without a win or
                // without SlotsInfo the wait is 0.
                if (this.SlotsInfo.Gold > 0)
                {
                    //时长自动时间与ScoreTweener获得分数起始动画时长相同
                    time = (long)(500 / Time.timeScale > 250 ? 500 / Time.timeScale : 250);
                }
            }
            await TimerComponent.Instance.WaitAsync(time, cancellationToken);
            Main.Slots_BottomMenu.TipText.visible = true;
            Main.Slots_BottomMenu.WinText.visible = false;
            Main.Slots_BottomMenu.winTip.visible = false;
            Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
        }

        /// <summary>
        /// Every 4 seconds it swaps the tip between IdelStateTips entries 0 and 1, until the flag
        /// clears.
        /// </summary>
        public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
        {
            int beginIndex = index;
            // Cancelling the token clears the flag, so the loop ends even if it is woken after
            // cancellation.
            cancellationToken.Register(() => { this.isLoopIdelTip = false; });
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
                    this.Main.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
                }
            }
        }
        #endregion

        /// <summary>
        /// Most states map straight to the begin-control page by their integer value. QuickBegin
        /// uses page 0.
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
                    // The auto page shows remaining count or mode, so it is refreshed whenever
                    // this page is selected.
                    this.RfreshAutoGameInfo();
                    break;
                case E_Slots_BeginState.QuickBegin:
                    Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Until-bonus shows auto page 2, and unlimited shows page 0. Counted mode shows the count
        /// text, and uses page 0 while spins remain and page 1 at zero.
        /// </summary>
        public void RfreshAutoGameInfo()
        {
            if (autoGame_Info.UnitlBonus)
            {
                this.Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                this.Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;

            }
            else if (autoGame_Info.UnLimit)
            {
                this.Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                this.Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
            }
            else
            {
                this.Main.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
                this.Main.Slots_BottomMenu.Btn_AutoStart.times.text = this.autoGame_Info.Times.ToString();
                this.Main.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = this.autoGame_Info.Times > 0 ? 0 : 1;
            }
        }

        /// <summary>
        /// Disables add, reduce and max bet during a round. OpenAllButton re-enables the same
        /// three.
        /// </summary>
        public void DisableAllButton()
        {
            this.Main.Slots_BottomMenu.Btn_Add.enabled = false;
            this.Main.Slots_BottomMenu.Btn_Reduce.enabled = false;
            this.Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
        }

        public void OpenAllButton()
        {
            this.Main.Slots_BottomMenu.Btn_Add.enabled = true;
            this.Main.Slots_BottomMenu.Btn_Reduce.enabled = true;
            this.Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
        }

        /// <summary>
        /// Plays the first screen-shake transition for 0, and the second for any other value.
        /// </summary>
        public void PlayShake(int value)
        {
            if (value == 0)
            {
                this.Main.zhenping_1.Play();
            }
            else
            {
                this.Main.zhenping_2.Play();
            }
        }

        /// <summary>
        /// Raises the bet one level and wraps to level 0 after the last one. It then sends the
        /// switch and refreshes Mini/Minor.
        /// </summary>
        private void OnClickAddYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter(MutexEnum.Slots_Spin.ToString(), 100)
                || FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (this.RateIndex < this.RateConfigs.Count - 1)
            {
                this.RateIndex++;
            }
            else
            {
                this.RateIndex = 0;
            }
            this.SetBetState(true);
            SetJp();
        }

        /// <summary>
        /// Lowers the bet one level and wraps from 0 to the last level. Unlike add and max, this
        /// does not check the FSM's isRunState.
        /// </summary>
        private void OnClickReduceYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter(MutexEnum.Slots_Spin.ToString(), 100))
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (this.RateIndex != 0)
            {
                this.RateIndex--;
            }
            else
            {
                this.RateIndex = this.RateConfigs.Count - 1;
            }
            this.SetBetState(true);
            SetJp();
        }

        /// <summary>
        /// Jumps to the highest unlocked level. It does nothing if already there.
        /// </summary>
        private void OnClickMaxYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter(MutexEnum.Slots_Spin.ToString(), 100)
                || FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (this.RateIndex != this.GetMaxUnLockIndex())
            {
                this.RateIndex = this.GetMaxUnLockIndex();
                this.SetBetState(true);
                SetJp();
            }
        }

        /// <summary>
        /// Walks down from the top level and returns the first one the player can use. The loop
        /// stops at 1, so level 0 is always the lowest result.
        /// </summary>
        private int GetMaxUnLockIndex()
        {
            int max = this.RateConfigs.Count - 1;
            // Without VIP, a level must need no higher VIP and have a BindLimit at or below the
            // bind state. For example, with 5 levels, if level 4 needs VIP 2 and level 3 needs
            // binding the player lacks, the result is 2.
            if (VIPHelper.GetVipLv() == 0)
            {
                for (int i = max; i > 0; i--)
                {
                    if (this.RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
                    {
                        max--;
                    }
                    else
                    {
                        if (this.RateConfigs[i].BindLimit <= UserInfoComponent.Instance.BindState)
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
                // With VIP, only the VIP requirement is checked, and bind limits are ignored.
                for (int i = max; i > 0; i--)
                {
                    if (this.RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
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
        /// Recomputes rate and bet for RateIndex, then chooses a bet state. Levels above the unlock
        /// limit are locked, and the rest are Normal or GoldNoEnough depending on whether totalGold
        /// covers the bet. The switch is sent only for usable levels.
        /// </summary>
        public void SetBetState(bool isSwitch = false)
        {
            CurrentGoldRate = this.RateConfigs[RateIndex].rate;
            this.YaFen = CurrentGoldRate * this.BaseScore;
            // GetMaxUnLockIndex is called again here, so changes in VIP or bind state are always
            // reflected.
            if (this.RateIndex <= this.GetMaxUnLockIndex())
            {
                this.SetMaxYaFenTip(this.RateIndex == this.GetMaxUnLockIndex());
                if (this.totalGold >= this.YaFen)
                {
                    this.E_Bet_State = E_Bet_State.Normal;
                }
                else
                {
                    this.E_Bet_State = E_Bet_State.GoldNoEnough;
                }
                // Only a player action or the initial sync notifies the server of the new rate.
                if (isSwitch)
                {
                    SlotsPigBankHelper.SwitchBet(CurrentGoldRate).Coroutine();
                }
            }
            else
            {
                this.SetMaxYaFenTip(false);
                // A locked level with a BindLimit needs both VIP and binding. Otherwise it needs
                // only the VIP level shown in the tip.
                if (this.RateConfigs[RateIndex].BindLimit > 0)
                {
                    this.E_Bet_State = E_Bet_State.LockWithVipAndBind;
                    this.Main.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_BindAndVIP1;
                }
                else
                {
                    this.E_Bet_State = E_Bet_State.LockWithVip;
                    this.Main.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_UpVIP(this.RateConfigs[RateIndex].UnlockVipLv);
                }
            }
            // Must run last, after every branch has set E_Bet_State.
            this.Main.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int)E_Bet_State;
        }

        private void SetMaxYaFenTip(bool isMax)
        {
            this.Main.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }

        /// <summary>
        /// Cycles the speed setting. For example, with three scales it goes 0, 1, 2 and back to 0.
        /// </summary>
        private void OnClickFastButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            FastIndex = ++FastIndex == SlotsHelper.GetTimeScale().Count ? 0 : FastIndex;
            SetTimeScale();
        }

        /// <summary>
        /// Shown while speed is still locked. It only displays the VIP unlock tip.
        /// </summary>
        private void OnClickFastLockButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
        }

        /// <summary>
        /// On a locked bet, it opens the gift popup, and also the bind award view when binding is
        /// required. Other states do nothing.
        /// </summary>
        private void OnClickUpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            switch (E_Bet_State)
            {
                case E_Bet_State.LockWithVip:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);
                    break;
                case E_Bet_State.LockWithVipAndBind:
                    Game.EventSystem.Run(EventIdType.AutoPopupBrokeGiftBag, false);
                    Game.EventSystem.Run("ShowView_BindAward");
                    break;
            }
        }

        /// <summary>
        /// Speed changes Unity's global Time.timeScale, so it affects every timed effect, including
        /// the tip delay in DelaySetTip.
        /// </summary>
        private void SetTimeScale()
        {
            Time.timeScale = (float)SlotsHelper.GetTimeScale()[FastIndex];
            Main.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
        }

        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIPigBankHelpComponent>().Show();
        }
        #endregion

        #region SetJPChange
        /// <summary>
        /// Only updates the cached targets. The running polling loop animates the display toward
        /// them on its next pass.
        /// </summary>
        public void SetJp(MP2C_SlotsPiggyBanker_JP info)
        {
            CachMajor = info.Major;
            CachGrand = info.Grand;
        }

        /// <summary>
        /// Sets the jackpot display at once and restarts the polling loop from these values,
        /// cancelling any previous loop.
        /// </summary>
        public void SetJp(long major, long grand)
        {
            CachMajor = major;
            CachGrand = grand;
            Grand = grand;
            Major = major;
            this.cancellationTokenSource_Jp?.Cancel();
            this.cancellationTokenSource_Jp = new CancellationTokenSource();
            SetGrandAndMajorJp(this.cancellationTokenSource_Jp.Token).Coroutine();
        }

        /// <summary>
        /// Every 1.5 seconds, it checks the cached jackpots. Each one that changed is tweened
        /// linearly over 1.5 seconds from the last shown value to the new one.
        /// </summary>
        public async ETVoid SetGrandAndMajorJp(CancellationToken cancellationToken)
        {
            double majorChange = CachMajor;
            double grandChange = CachGrand;
            double cachCount_Major = majorChange;
            double cachCount_Grand = grandChange;
            Tweener tweener = null;
            Tweener tweener_1 = null;
            bool bTrue = true;
            // Cancellation kills both tweens without completing them and ends the loop after its
            // current wait.
            cancellationToken.Register(() =>
            {
                tweener?.Kill(false);
                tweener_1?.Kill(false);
                bTrue = false;
            });
            while (bTrue)
            {
                majorChange = CachMajor;
                if (majorChange != cachCount_Major)
                {
                    // The tweened value is also stored back into cachCount_Major, so the next
                    // comparison starts from what is shown.
                    tweener = DOTween.To(() => cachCount_Major, value =>
                        {
                            cachCount_Major = value;
                            Major = (long)value;
                        }, majorChange, 1.5f).SetEase(Ease.Linear);
                }


                grandChange = CachGrand;
                if (grandChange != cachCount_Grand)
                {
                    tweener_1 = DOTween.To(() => cachCount_Grand, value =>
                       {
                           cachCount_Grand = value;
                           Grand = (long)value;
                       }, grandChange, 1.5f).SetEase(Ease.Linear);
                }

                // Using the same length as the tween lets each tween finish before the next check.
                await SlotsHelper.Wait(1500);
            }
        }
        #endregion

        /// <summary>
        /// Removes the view registered by CreateView under the same name.
        /// </summary>
        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("PigBank_Main");
        }

        /// <summary>
        /// Repeat calls return at once. Tokens are cancelled first so async loops stop before the
        /// view and components are disposed.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            this.FSMComponent.cancellationTokenSource?.Cancel();
            this.cancellationTokenSource_Tip?.Cancel(); this.cancellationTokenSource_Tip = null;
            this.cancellationTokenSource_1?.Cancel(); this.cancellationTokenSource_1 = null;
            this.cancellationTokenSource_Jp?.Cancel(); this.cancellationTokenSource_Jp = null;
            base.Dispose();
            this.RemoveView();
            // Both FSMComponent and Main are nulled after disposal. The other child components are
            // disposed but keep their references.
            this.FSMComponent.Dispose(); this.FSMComponent = null;
            this.Main.Dispose(); this.Main = null;
            this.SlotsScrollComponent.Dispose();
            this.AnimMainComponent.Dispose();
            this.ThreeGold_MainComponent.Dispose();
            this.LongGoldComponent.Dispose();
            this.Ai_Component.Dispose(); this.Ai_Component = null;
            this.Gold_Effect = null;
            this.Star_Effect = null;
        }
    }
}
