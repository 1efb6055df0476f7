/*
 * Drives the main screen of a slot game: it builds the FairyGUI view, adds child components and a
 * state-machine component, wires the bottom and left-menu buttons, and keeps the bet, gold and win
 * displays in step with game state. The bet (YaFen) comes from RateConfigs[RateIndex], and
 * SetBetState sorts each bet into Normal, GoldNoEnough or one of two locked states; the spin,
 * buy-free, upgrade and auto-play handlers branch on that state. Server results enter through
 * SetResult, which converts them and starts the scroll component; when the reel numbered EndIndex
 * reports that it has finished, the state machine moves to its scroll-finished state. totalGold is
 * the logical balance and SelfGold is the displayed one, which tweens and timers pull toward
 * totalGold. Three cancellation sources bound the loading-overlay delay, the idle-tip loop and the
 * gold timers, and Dispose cancels all of them.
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
    /// Owns the slot screen for its lifetime: Awake creates the view and its helpers, and Dispose
    /// removes the view and stops pending timers.
    /// </summary>
    public class FUISweetBonanzaMainComponent : Component
    {
        /// <summary>
        /// Root view created in CreateView; every UI access in this component goes through it, so
        /// it must exist before anything else in Awake runs.
        /// </summary>
        public FUISweetBonanzaMain Main;

        /// <summary>
        /// Created in Awake with this component as its argument; spins, free games, playback and
        /// auto play are all started by setting its states.
        /// </summary>
        public SlotsSweetBonanzaMainFSMComponent FSMComponent;

        public AiComponent Ai_Component;

        public FUIInGameToolComponent InGameToolComponent;

        public FUISweetBonanza_TopInfoComponent TopInfoComponent;

        public FUISweetBonanza_ScrollComponent SlotsScrollComponent;

        public FUISweetBonanza_WinComponent WinComponent;

        /// <summary>
        /// Wraps the instantiated particle object so FairyGUI can show it inside the background;
        /// Dispose destroys its target.
        /// </summary>
        GoWrapper Wrapper_1;


        public ParticleSystem particleSystem_1;


        /// <summary>
        /// Stored by SetResult for each result that arrives with a notice id.
        /// </summary>
        public long AwardNoticeId { get; set; } //奖励通知

        /// <summary>
        /// Percentage of YaFen charged and shown per spin: 100 means the bet itself. It becomes
        /// Up_Scatter_Rate while scatter-up is on, and BuyFree_Rate only for the duration of a
        /// buy-free start.
        /// </summary>
        public long Cost_Rate = 100; //倍率
        /// <summary>
        /// A buy costs YaFen * 10000 / 100, so a bet of 50 costs 5000.
        /// </summary>
        public long BuyFree_Rate = 10000; //倍率
        /// <summary>
        /// Scatter-up costs YaFen * 125 / 100, so a bet of 200 costs 250 per spin.
        /// </summary>
        public long Up_Scatter_Rate = 125; //倍率

        /// <summary>
        /// Backing field of ScoreWin; it is public, and writing it directly skips the win-label
        /// refresh.
        /// </summary>
        public long scoreWin;

        /// <summary>
        /// Every assignment refreshes the win label through SetWinFold, so a value of 0 also clears
        /// it.
        /// </summary>
        public long ScoreWin
        {
            get { return scoreWin; }
            set
            {
                scoreWin = value;

                SetWinFold();
            }
        }

        private long yafen;

        /// <summary>
        /// Every assignment relabels the bet and the buy-free and scatter-up prices through
        /// SetYaFenText.
        /// </summary>
        public long YaFen
        {
            get { return yafen; }
            set
            {
                yafen = value;

                SetYaFenText();
            }
        }

        private long selfGlod;

        /// <summary>
        /// Displayed balance only; totalGold holds the logical one. Tweens and timers write this
        /// property, so the label follows each step.
        /// </summary>
        public long SelfGold
        {
            get { return selfGlod; }
            set
            {
                selfGlod = value;
                Main.GoldAndShop.goldNumText.SetGold(value);
            }
        }

        /// <summary>
        /// Index into the time-scale list; OnClickFastButton cycles it and SetTimeScale applies it.
        /// </summary>
        public int FastIndex = 0;
        /// <summary>
        /// Index into RateConfigs; the add and reduce buttons wrap it around at both ends.
        /// </summary>
        public int RateIndex = 0;

        public Slots_AutoGame autoGame_Info;

        public bool isAutoStart = false;

        /// <summary>
        /// Holding the begin button for 0.5 s fires this gesture once and opens the auto-game
        /// selector.
        /// </summary>
        private LongPressGesture begin_LongPress;

        /// <summary>
        /// Touch id of the last begin click, kept so the long press can cancel that click.
        /// </summary>
        private int touchId;
        /// <summary>
        /// Allows exactly one quick stop per spin: SetCanStop sets it, and OnClickStopButton clears
        /// it when used.
        /// </summary>
        private bool isCanStop;
        public bool isReconnectFreeGame = false;

        private CancellationTokenSource cancellationTokenSource_Tip;

        public List<SweetBonanza_Configs> RateConfigs;

        /// <summary>
        /// Reel index whose finish ends the spin: it picks the single stop sound on a quick stop
        /// and triggers the scroll-finished state.
        /// </summary>
        public int EndIndex = 5;
        private CancellationTokenSource cancellationTokenSource_Loading;

        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Set to Up_Scatter while scatter-up is on, and to FreeGame only during a buy-free start;
        /// otherwise Normal.
        /// </summary>
        public E_Settle_Type Settle_Type;
        public E_Settle_Type E_CurrentSettle_Type;

        /// <summary>
        /// Full converted result of the latest spin; CurrentResult and CurrentAllResult are derived
        /// from it in SetResult.
        /// </summary>
        public List<Slots_Item> AllResult;
        public List<Slots_Item> CurrentResult;
        public List<int> CurrentAllResult;

        /// <summary>
        /// The running gold count-up tween; it is killed with completion before a new tween starts
        /// or when a spend is applied.
        /// </summary>
        private Tweener ScoreTweener;
        /// <summary>
        /// Logical balance: YaFenCallBack subtracts from it, AddGold adds to it, and SetBetState
        /// and BuyFree compare it against costs.
        /// </summary>
        public long totalGold;

        /// <summary>
        /// Its integer value also selects the page of the bet-lock controller in SetBetState.
        /// </summary>
        public E_Bet_State E_Bet_State;

        public void Awake()
        {
            // Must run first, because every line below reaches into Main.
            CreateView();

            autoGame_Info = new Slots_AutoGame();

            RateConfigs = SweetBonanza_Define.GetConfigs();
            Ai_Component = Main.AddComponent<AiComponent>();
            Main.AddComponent<SweetBonanza_AutoGameComponent>();

            // The scroll, win and top-info helpers are attached to Main, while the tool menu, drop
            // goods and state machine are attached to Game.Scene.
            SlotsScrollComponent = Main.AddComponent<FUISweetBonanza_ScrollComponent, FUISweetBonanza_Scroll>(Main.MainScroll);
            WinComponent = Main.AddComponent<FUISweetBonanza_WinComponent, FUISweetBonanza_Win>(Main.MainWin);
            TopInfoComponent = Main.AddComponent<FUISweetBonanza_TopInfoComponent, FUISweetBonanza_TopInfo>(Main.TopInfo);
            InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(Main.Menu);
            Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(Main.DropGoods);
            FSMComponent = Game.Scene.AddComponent<SlotsSweetBonanzaMainFSMComponent, FUISweetBonanzaMainComponent>(this);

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
            // A long press opens the auto-game selector instead of counting as a plain click; see
            // OnShowAutoGameSelectView.
            begin_LongPress = new LongPressGesture(Main.Slots_BottomMenu.begin);
            begin_LongPress.trigger = 0.5f;
            begin_LongPress.once = true;
            begin_LongPress.onAction.Add(OnShowAutoGameSelectView);

            FastIndex = 0;

            // Transitions are made to follow Time.timeScale before the speed is applied, so fast
            // mode also speeds them up.
            SetTransitionScale();
            // FastIndex was just reset to 0, so the game starts at the first speed.
            SetTimeScale();
            Init();

            // On a quick stop, only reel EndIndex plays one shared stop sound; on a normal scroll,
            // each reel plays its own numbered sound (for example reel 2 plays
            // sound_sweet_stop_2).
            SlotsScrollComponent.ScrollSound_Finished = index =>
            {
                if (SlotsScrollComponent.isQuickStop && index == EndIndex)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_sweet_stop");
                }

                //正常滚动
                if (!SlotsScrollComponent.isQuickStop)
                {
                    MusicSoundComponent.Instance.PlaySound($"sound_sweet_stop_{index}");
                }
            };

            // Reels report one by one; only the report from reel EndIndex moves the state machine
            // on, so earlier reels do not end the spin.
            SlotsScrollComponent.ScrollFinished = index =>
            {
                if (index == EndIndex)
                {
                    FSMComponent.SetState(FSMComponent.ScrollFinsh_State);
                }
            };
        }

        /// <summary>
        /// Registers the view with FUIComponent under the name "SweetBonanzaMain", the same name
        /// RemoveView uses to take it down.
        /// </summary>
        private void CreateView()
        {
            FUIComponent PackageManager = Game.Scene.GetComponent<FUIComponent>();
            Main = FUISweetBonanzaMain.CreateInstance();
            Main.Name = "SweetBonanzaMain";
            Main.MakeFullScreenAndCenter();
            PackageManager.Add(Main, true);
        }

        /// <summary>
        /// ScoreWin is zeroed before ReadyBegin so that ReadyBegin shows the begin tip. The shared
        /// cancellation source is created last, and the gold timers in _YaFenCallBack and _AddGold
        /// wait on its token.
        /// </summary>
        private void Init()
        {
            SetGameInfo();
            ScoreWin = 0;
            CurrentWinGold = 0;
            ReadyBegin();

            RefreshFastState();

            SetNormal();
            SetGuang();

            cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Instantiates the background particle effect from the asset bundle and places it in
        /// Bg.effect through a GoWrapper.
        /// </summary>
        private void SetGuang()
        {
            GameObject obj0 = UnityEngine.Object.Instantiate(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset("slots_sweetbonanza/effect.unity3d", "vfx_sg") as GameObject);
            particleSystem_1 = obj0.gameObject.GetComponent<ParticleSystem>();
            Wrapper_1 = new GoWrapper(obj0);
            Main.Bg.effect.SetNativeObject(Wrapper_1);
        }

        /// <summary>
        /// Playback mode: bet controls are disabled, the side menus, shop, room info and help are
        /// hidden, and the fast button is shown whatever the player's level.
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

            Main.Reconnect.Play();
        }

        public void BeginGamePlayBack()
        {
            // Playback runs through the same start state as a normal spin.
            FSMComponent.SetState(FSMComponent.Start_State);
        }

        /// <summary>
        /// Controller page 0 is the normal look; its background animation is slowed to 0.1, and the
        /// second Play call with times -1 loops it.
        /// </summary>
        public void SetNormal()
        {
            Main.State.selectedIndex = 0;
            Main.Bg.normal.timeScale = 0.1f;
            Main.Bg.free.Stop();
            Main.Bg.normal.Play();
            Main.Bg.normal.Play(-1, 0, null);
        }

        /// <summary>
        /// Controller page 1 is the free-game look; it mirrors SetNormal with the free background
        /// looping.
        /// </summary>
        public void SetFree()
        {
            Main.State.selectedIndex = 1;
            Main.Bg.free.timeScale = 0.1f;
            Main.Bg.normal.Stop();
            Main.Bg.free.Play(-1, 0, null);
        }

        /// <summary>
        /// Each entry grants 10 free games and resets the used count. During playback the
        /// Normal_Free transition is skipped and the add-games view opens at once; otherwise the
        /// view opens when the transition completes.
        /// </summary>
        public void EnterFree()
        {
            Ai_Component.UpdateSpeicalGame();
            FSMComponent.TotalFreeGameCount = 10;
            FSMComponent.FreeGameUseNum = 0;
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<FUISweetBonanza_FreeGameAddComponent>().ShowView();
                return;
            }

            Main.Normal_Free.Play(() => { Game.Scene.GetComponent<FUISweetBonanza_FreeGameAddComponent>().ShowView(); });
        }


        /// <summary>
        /// Restores state after a reconnect into a free-game session: win, bet and reel symbols are
        /// always restored, buttons are disabled and the win tip is shown.
        /// </summary>
        public void ReloadInit(MP2C_FreeGame_SlotsSweetBonanza_Reconnect info)
        {
            ScoreWin = info.Gold;
            YaFen = info.Bet;
            isReconnectFreeGame = true;

            //进入FreeGame 断线
            if (info.UsedCount > 0)
            {
                FSMComponent.TotalFreeGameCount = info.CurrentTotalCount;
                FSMComponent.FreeGameUseNum = info.UsedCount;
                SetFree();

                Main.Bg.normal.Stop();
                Main.Reconnect.Play();
                Main.Slots_BottomMenu.FreeGame.self.text = $"{FSMComponent.TotalFreeGameCount - FSMComponent.FreeGameUseNum}/{FSMComponent.TotalFreeGameCount}";
                SetBeginControl(E_Slots_BeginState.FreeGame);
            }

            DisableAllButton();
            SetTipText(E_Slots_TipState.Win);
            SlotsScrollComponent.Reload(SlotsHelperComponent.Instance.TransfromResult(info.Result.Result));
        }

        /// <summary>
        /// Reads the same reconnect message as ReloadInit: free rounds already under way resume in
        /// the free-game state with its music, and otherwise the free-game tip state is shown.
        /// </summary>
        public void Reload(MP2C_FreeGame_SlotsSweetBonanza_Reconnect info)
        {
            if (info.UsedCount > 0)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_sweet_freeGame");
                FSMComponent.SetState(FSMComponent.FreeGame_State);
            }
            else
            {
                FSMComponent.SetState(FSMComponent.FreeGameTip_State);
            }
        }
        
        /// <summary>
        /// Records whether the waiting overlay was actually raised, so HideMsgLoading only sends
        /// HideWaiting when there is something to hide.
        /// </summary>
        private bool isShowMsgLoading;

        /// <summary>
        /// Cancels any earlier pending wait, so only the most recent request can raise the overlay.
        /// </summary>
        public void MsgLoading()
        {
            cancellationTokenSource_Loading?.Cancel();
            cancellationTokenSource_Loading = new CancellationTokenSource();
            MsgLoadingAsync(cancellationTokenSource_Loading.Token).Coroutine();
        }

        public async ETVoid MsgLoadingAsync(CancellationToken cancellation)
        {
            // The overlay appears only after 2000 ms without a response; HideMsgLoading cancels
            // this token.
            await ETModel.TimerComponent.Instance.WaitAsync(2000, cancellation);
            isShowMsgLoading = true;
            Game.EventSystem.Run("ShowWaitingDefault");
        }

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
        /// Sets the opening state: the displayed and logical gold start equal, the bet index comes
        /// from the caller, and SetBetState derives YaFen and the bet state from it.
        /// </summary>
        public void SetInfo(long gold, int index, IList<M_Slots_Zeus_Item> result)
        {
            SelfGold = gold;
            totalGold = gold;
            RateIndex = index;
            SetBetState();
            SlotsScrollComponent.Init(SlotsHelperComponent.Instance.TransfromResult(result));
        }


        /// <summary>
        /// Free-game results leave the stop permission untouched; other results allow a quick stop.
        /// </summary>
        public void SetResult(int state, M_Slots_Zeus_Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
        {
            HideMsgLoading();
            if (!isFreeGame)
            {
                SetCanStop(true);
            }
            AwardNoticeId = awardNoticeId;
            SetResult(slotsInfo);
        }

        public M_Slots_Zeus_Info SlotsInfo;

        public long CurrentWinGold = 0;
        /// <summary>
        /// Stores the result, derives the current lists through the helper, and starts the reels.
        /// The finish callbacks set in Awake end the spin.
        /// </summary>
        public void SetResult(M_Slots_Zeus_Info slots_Zeus_Info)
        {
            SlotsInfo = slots_Zeus_Info;
            AllResult = SlotsHelperComponent.Instance.TransfromResult(SlotsInfo.Result);
            CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(AllResult);
            CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(CurrentResult);
            SlotsScrollComponent.Start(AllResult).Coroutine();
        }

        /// <summary>
        /// Speed-up unlocks with any VIP level, or with a player level at or above the speed-up
        /// limit; otherwise only the locked button is shown.
        /// </summary>
        public void RefreshFastState()
        {
            //VIP等级和普通等级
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
        /// Only ever unlocks the fast button. The bet state is rechecked because the VIP level
        /// changes GetMaxUnLockIndex.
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
        /// Only ever unlocks; it never hides the fast button again.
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
        /// Binding can raise the unlock index for VIP 0 players, so the bet state is recomputed.
        /// </summary>
        public void BindSuccess()
        {
            SetBetState();
        }

        public void ReadyBegin()
        {
            SetBeginControl(E_Slots_BeginState.Begin);
            // The begin tip is skipped while a win is on display, so the win text stays visible.
            if (ScoreWin == 0)
            {
                SetTipText(E_Slots_TipState.Begin);
            }

            OpenAllButton();
        }

        /// <summary>
        /// After 200 ms, any running count-up is completed and the display snaps to totalGold.
        /// Kill(true) fires onComplete, which sets the same value.
        /// </summary>
        private async ETVoid _YaFenCallBack()
        {
            await ETModel.TimerComponent.Instance.WaitAsync(200, cancellationTokenSource.Token);
            ScoreTweener?.Kill(true);
            SelfGold = totalGold;
        }

        /// <summary>
        /// Cost is YaFen * rate / 100 and is taken from totalGold at once; the label follows later.
        /// For example, YaFen 200 at rate 125 costs 250.
        /// </summary>
        public void YaFenCallBack(long rate)
        {
            long gold_cost = YaFen * rate / 100;
            totalGold -= gold_cost;
            _YaFenCallBack().Coroutine();
        }

        /// <summary>
        /// Counts the label from its current value up by gold over 0.5 s. For example, 1000 plus
        /// 300 runs linearly to 1300, and then onComplete snaps it to totalGold, so the label ends
        /// on the logical balance even if the two had drifted apart.
        /// </summary>
        private async ETVoid _AddGold(long gold)
        {
            await ETModel.TimerComponent.Instance.WaitAsync(100, cancellationTokenSource.Token);
            ScoreTweener?.Kill(true);
            double score = (double) SelfGold;
            double lastScore = score + gold;

            ScoreTweener = DOTween.To(() => score, value => { SelfGold = (long) value; }, lastScore, 0.5f).SetEase(Ease.Linear);
            ScoreTweener.onComplete = () => { SelfGold = totalGold; };
        }

        /// <summary>
        /// The logical balance changes at once and the count-up starts after 100 ms; SetBetState
        /// rechecks affordability against the new total.
        /// </summary>
        public void AddGold(long gold)
        {
            totalGold += gold;
            _AddGold(gold).Coroutine();
            SetBetState();
        }

        public void DisableAllButton()
        {
            Main.Slots_BottomMenu.Btn_Add.enabled = false;
            Main.Slots_BottomMenu.Btn_Reduce.enabled = false;
            Main.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
            Main.Left_Menu.Btn_BuyFree.self.enabled = false;
            Main.Left_Menu.Btn_UpFree.self.enabled = false;
        }

        /// <summary>
        /// Buy-free is re-enabled only when scatter-up is off (page 0), because OpenUp_Scatte
        /// disables it while scatter-up is active.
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

        private void SetGameInfo()
        {
            //桌号
            Main.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }


        /// <summary>
        /// Keeps BeginLoopIdelTip running; other tip states and cancellation of the tip token clear
        /// it.
        /// </summary>
        private bool isLoopIdelTip;

        public void SetTipText(E_Slots_TipState state)
        {
            switch (state)
            {
                // Shows the begin tip and restarts the idle loop with a fresh token, so an older
                // loop cannot keep running alongside it.
                case E_Slots_TipState.Begin:
                    Main.Slots_BottomMenu.TipText.visible = true;
                    Main.Slots_BottomMenu.WinText.visible = false;
                    Main.Slots_BottomMenu.winTip.visible = false;
                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    cancellationTokenSource_Tip?.Cancel();
                    cancellationTokenSource_Tip = new CancellationTokenSource();
                    isLoopIdelTip = true;
                    BeginLoopIdelTip(0, cancellationTokenSource_Tip.Token).Coroutine();
                    break;

                // Stops the idle loop and shows the scroll tip after a delay computed in
                // DelaySetTip.
                case E_Slots_TipState.Scroll:
                    isLoopIdelTip = false;
                    cancellationTokenSource_Tip?.Cancel();
                    cancellationTokenSource_Tip = new CancellationTokenSource();
                    DelaySetTip(cancellationTokenSource_Tip.Token).Coroutine();
                    break;

                // Cancels the tip token without making a new one, then shows the auto no-win text
                // at once.
                case E_Slots_TipState.AutoNoWin:

                    cancellationTokenSource_Tip?.Cancel();
                    isLoopIdelTip = false;

                    Main.Slots_BottomMenu.TipText.visible = true;
                    Main.Slots_BottomMenu.WinText.visible = false;
                    Main.Slots_BottomMenu.winTip.visible = false;

                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    break;

                // Hides the tip text and shows the win text and win marker.
                case E_Slots_TipState.Win:
                    cancellationTokenSource_Tip?.Cancel();
                    isLoopIdelTip = false;

                    Main.Slots_BottomMenu.TipText.visible = false;
                    Main.Slots_BottomMenu.WinText.visible = true;
                    Main.Slots_BottomMenu.winTip.visible = true;
                    break;
            }
        }

        /// <summary>
        /// Without a win in SlotsInfo (the last result stored by SetResult) the wait is 0. With a
        /// win it is 500 / Time.timeScale ms but never under 250: timeScale 1 gives 500, 2 gives
        /// 250, and 4 would give 125 and so uses 250.
        /// </summary>
        private async ETVoid DelaySetTip(CancellationToken cancellationToken)
        {
            long time = 0;

            if (SlotsInfo != null && SlotsInfo.Gold > 0)
            {
                time = (long)(500 / Time.timeScale > 250 ? 500 / Time.timeScale : 250);
            }

            await ETModel.TimerComponent.Instance.WaitAsync(time, cancellationToken);

            Main.Slots_BottomMenu.TipText.visible = true;
            Main.Slots_BottomMenu.WinText.visible = false;
            Main.Slots_BottomMenu.winTip.visible = false;
            Main.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
        }

        /// <summary>
        /// Every 4000 ms the text flips between IdelStateTips[0] and IdelStateTips[1]; a start
        /// index of 0 makes the first flip show index 1.
        /// </summary>
        public async ETVoid BeginLoopIdelTip(int index, CancellationToken cancellationToken)
        {
            int beginIndex = index;
            // Cancelling the token clears the flag, which ends the while loop.
            cancellationToken.Register(() => { isLoopIdelTip = false; });

            while (isLoopIdelTip)
            {
                await ETModel.TimerComponent.Instance.WaitAsync(4000, cancellationToken);
                // Rechecked after the wait, because the flag may have been cleared while waiting.
                if (isLoopIdelTip)
                {
                    beginIndex = (beginIndex == 0) ? 1 : 0;
                    Main.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
                }
            }
        }

        private void SetWinFold()
        {
            // Zero and negative values leave the win label empty.
            if (scoreWin > 0)
            {
                Main.Slots_BottomMenu.WinText.SetGold(scoreWin);
            }
            else
            {
                Main.Slots_BottomMenu.WinText.text = "";
            }
        }

        private void SetYaFenText()
        {
            // Bet label shows the cost at Cost_Rate, with the buy price at 100 times the bet and
            // the scatter-up price at 1.25 times. For example, YaFen 80 shows 80 (or 100 with
            // scatter-up on), 8000 and 100.
            Main.Slots_BottomMenu.YaFenText.SetGold(YaFen * Cost_Rate / 100);
            Main.Left_Menu.Btn_BuyFree.gold.text = (YaFen * BuyFree_Rate / 100).ToAbbreviationNumber(true);
            Main.Left_Menu.Btn_UpFree.gold.text = (YaFen * Up_Scatter_Rate / 100).ToAbbreviationNumber(true);
        }

        private void OnClickStopButton()
        {
            // One quick stop per spin: the flag is cleared here and the button switches to its
            // no-click page through OpenStop.
            if (isCanStop)
            {
                SlotsScrollComponent.StopImmediately().Coroutine();
                isCanStop = false;
                OpenStop();
            }
        }

        private void OnClickBeginButton(EventContext context)
        {
            // Ignored when the shared "Slots_Spin" lock cannot be entered or the state machine is
            // running; the other bet-changing buttons use the same guard.
            if(!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
            {
                return;
            }
            
            CloseAIView();
            // Kept so that a long press that follows can cancel this click.
            touchId = context.inputEvent.touchId;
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

                // The broke gift bag is told whether totalGold is below VIPHelper.ReliefLimit.
                case E_Bet_State.GoldNoEnough:
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
                    break;
            }
        }

        /// <summary>
        /// Reacts only in the two locked states, pointing the player to the upgrade or bind offers.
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

        private void OnClickBuyFreeGameButton()
        {
            if(!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
            {
                return;
            }
            
            MusicSoundComponent.Instance.PlayButtonClickSound();
            //弹出购买提示面板
            Game.Scene.GetComponent<FUISweetBonanza_BuyFree_DialogComponent>().ShowView(() => { BuyFree(); }, YaFen * BuyFree_Rate / 100);
        }

        private void BuyFree()
        {
            switch (E_Bet_State)
            {
                case E_Bet_State.Normal:
                    // Checked here rather than through E_Bet_State, because that state only
                    // compares gold with the cost at the current Cost_Rate, not with the buy
                    // price.
                    if (totalGold < (YaFen * BuyFree_Rate / 100))
                    {
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag", totalGold < VIPHelper.ReliefLimit);
                    }
                    else
                    {
                        // Scatter-up is turned off first so it cannot stay active alongside the
                        // purchase.
                        CloseUp_Scatter();
                        // Rate and settle type are raised only for the duration of the SetState
                        // call; afterwards both are back to 100 and Normal.
                        Cost_Rate = BuyFree_Rate;
                        Settle_Type = E_Settle_Type.FreeGame;
                        FSMComponent.SetState(FSMComponent.Start_State);
                        Cost_Rate = 100;
                        Settle_Type = E_Settle_Type.Normal;
                    }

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

        /// <summary>
        /// Does nothing unless scatter-up is on (page 1); otherwise it restores the normal cost,
        /// relabels the prices and re-enables buy-free.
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
        /// True once the short delay after blocking the stop button has passed; SetCanStop(true)
        /// waits for it before showing Stop or Auto.
        /// </summary>
        private bool isDelayOver;

        /// <summary>
        /// Blocking shows the no-click page and starts a 50 ms delay. Allowing switches the button
        /// only if that delay is over; otherwise DelayOpenStop switches it when the delay ends.
        /// </summary>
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
        /// After the wait, the button shows Auto while auto play is on and Stop otherwise, but only
        /// if stopping is still allowed by then.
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
        /// Scatter-up raises the cost to Up_Scatter_Rate, relabels the prices, disables buy-free
        /// and marks the button on (page 1).
        /// </summary>
        private void OpenUp_Scatte()
        {
            Main.Left_Menu.Btn_BuyFree.self.enabled = false;
            Cost_Rate = Up_Scatter_Rate;
            SetYaFenText();
            Settle_Type = E_Settle_Type.Up_Scatter;
            Main.Left_Menu.Btn_UpFree.State.selectedIndex = 1;
        }

        private void OnClickUp_ScatterButton()
        {
            if(!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Closes any open buy dialog so it cannot confirm while the cost rate changes.
            Game.Scene.GetComponent<FUISweetBonanza_BuyFree_DialogComponent>().Hide();
            if (Main.Left_Menu.Btn_UpFree.State.selectedIndex == 1)
            {
                CloseUp_Scatter();
            }
            else
            {
                OpenUp_Scatte();
            }

            // The cost rate has changed, so affordability is rechecked.
            SetBetState();
        }

        /// <summary>
        /// Cancels the click the long press began, so the begin button does not also start a spin,
        /// and opens the auto selector page.
        /// </summary>
        private void OnShowAutoGameSelectView()
        {
            Stage.inst.CancelClick(touchId);
            Main.Slots_BottomMenu.Auto.selectedIndex = 1;
        }

        private void OnClickAddYaFenButton()
        {
            if(!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
            {
                return;
            }
            
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // Wraps to the lowest bet: with 5 configs, index 4 goes to 0.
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
            if(!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
            {
                return;
            }
            
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // Wraps to the highest bet: with 5 configs, index 0 goes to 4.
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

        /// <summary>
        /// Bets up to the max unlocked index are playable, and become GoldNoEnough when totalGold
        /// is under YaFen * Cost_Rate / 100. Higher bets are locked, with the bind-and-VIP tip when
        /// the config has a BindLimit and the VIP-level tip otherwise.
        /// </summary>
        private void SetBetState()
        {
            YaFen = RateConfigs[RateIndex].rate;
            if (RateIndex <= GetMaxUnLockIndex())
            {
                // The max marker lights only on the highest unlocked bet.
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

            Main.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int) E_Bet_State;
        }

        private void OnClickMaxYaFenButton()
        {
            if(!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || FSMComponent.isRunState)
            {
                return;
            }
            
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // Jumps straight to the highest unlocked bet; nothing changes if it is already
            // selected.
            if (RateIndex != GetMaxUnLockIndex())
            {
                RateIndex = GetMaxUnLockIndex();
                SetBetState();
            }
        }

        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUISweetBonanzaHelpComponent>().Show();
        }

        /// <summary>
        /// Resets the auto settings to a fresh object, stops the AI and shows the no-click page.
        /// </summary>
        private void OnAutoClickStopButton()
        {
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

        /// <summary>
        /// Scans down from the top config and returns the first one the player qualifies for; index
        /// 0 is never tested, so the result is at least 0 for a non-empty list. VIP 0 players need
        /// both UnlockVipLv of 0 and a BindLimit no higher than their bind state, while VIP players
        /// are checked on level alone. For example, UnlockVipLv [0,0,0,1,2] at VIP 1 gives 3.
        /// </summary>
        private int GetMaxUnLockIndex()
        {
            int index = RateConfigs.Count - 1;
            if (VIPHelper.GetVipLv() == 0)
            {
                for (int i = index; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
                    {
                        index--;
                    }
                    else if (RateConfigs[i].BindLimit > UserInfoComponent.Instance.BindState)
                    {
                        index--;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                for (int i = index; i > 0; i--)
                {
                    if (RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
                    {
                        break;
                    }

                    index--;
                }
            }

            return index;
        }

        private void OnClickFastButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Cycles through the speeds: with 3 entries, 0 goes to 1, 1 to 2, and 2 back to 0.
            FastIndex = (FastIndex + 1) == SlotsHelper.GetTimeScale().Count ? 0 : ++FastIndex;
            SetTimeScale();
        }

        private void OnClickFastLockButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
        }

        private void SetTimeScale()
        {
            // Changes Unity's global time scale, which also speeds up the transitions and the tip
            // delay that depend on it.
            Time.timeScale = SlotsHelperComponent.Instance.GetTimeScale()[FastIndex];
            Main.Slots_BottomMenu.Btn_fast.state.selectedIndex = FastIndex;
        }

        private void SetTransitionScale()
        {
            Main.Slots_BottomMenu.FreeGame.add.ignoreEngineTimeScale = false;
            Main.Normal_Free.ignoreEngineTimeScale = false;
            Main.Free_Normal.ignoreEngineTimeScale = false;
            Main.Bg.free.ignoreEngineTimeScale = false;
            Main.Bg.normal.ignoreEngineTimeScale = false;
        }

        private void SetMaxYaFenTip(bool isMax)
        {
            Main.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }
        public void OpenStop()
        {
            if (!FSMComponent.IsInFreeGame)
            {
                isDelayOver = true;
                SetBeginControl(E_Slots_BeginState.StopNoClick);
            }
        }

        /// <summary>
        /// Most states map straight to the controller page of the same number; Auto also refreshes
        /// the counter, and QuickBegin shows the Begin page.
        /// </summary>
        public void SetBeginControl(E_Slots_BeginState state)
        {
            switch (state)
            {
                case E_Slots_BeginState.Begin:
                case E_Slots_BeginState.FreeGame:
                case E_Slots_BeginState.Stop:
                case E_Slots_BeginState.StopNoClick:
                    Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int) state;
                    break;
                case E_Slots_BeginState.Auto:
                    Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int) state;
                    RefreshAutoGameInfo();
                    break;
                case E_Slots_BeginState.QuickBegin:
                    Main.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int) E_Slots_BeginState.Begin;
                    break;
            }
        }

        /// <summary>
        /// Only the Normal bet state stores the settings and starts auto play; the other states
        /// show the same offers as the begin button.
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
            }
        }

        public void AutoGameBeginCallBack()
        {
            // Counts down only in limited mode; unlimited and until-bonus runs keep their count.
            if (!(autoGame_Info.UnLimit || autoGame_Info.UnitlBonus))
            {
                autoGame_Info.Times--;
            }

            RefreshAutoGameInfo();
        }

        /// <summary>
        /// Until-bonus uses AutoControl page 2 and returns early. Unlimited uses page 0. Limited
        /// mode shows the remaining count and switches to page 1 once it reaches 0.
        /// </summary>
        public void RefreshAutoGameInfo()
        {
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

        public void CloseAIView()
        {
            if (Main.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                Main.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }

        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("SweetBonanzaMain");
        }
        
        

        /// <summary>
        /// Guards against running twice. After removing the view, it cancels all three token
        /// sources so pending loading, tip and gold waits stop, then destroys the wrapped particle
        /// object.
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
            if (Wrapper_1 != null)
            {
                UnityEngine.Object.Destroy(Wrapper_1.wrapTarget);
            }
            this.particleSystem_1 = null;
        }
    }
}
