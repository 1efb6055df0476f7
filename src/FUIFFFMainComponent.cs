/*
 * Runs the main screen of the FFF slots game and links its view, the reel scroll component, the
 * state-machine component and the helper components created in Awake. Awake must build the view
 * first, because every later step reads FuiFFFMain; after that it wires the bottom-menu buttons
 * and sets the speed and the first bet. Player gold is held twice: totalGold changes at once,
 * while the displayed SelfGold catches up after a delay or a tween. The bet is chosen as an index
 * into RateConfigs. In the NewPlayer room it is limited by player level; in other rooms it is
 * limited by VIP level and bind state, through E_Bet_State. Server results go through SetResult to
 * the state machine and the reels, and the bottom tip text is switched by SetTipText using a
 * replaceable cancellation token.
 */
using System;
using UnityEngine;
using ETModel;
using System.Collections.Generic;
using System.Threading;
using DG.Tweening;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Holds the bet, gold and tip state for one open FFF table; the components it creates in Awake
    /// are disposed again in Dispose.
    /// </summary>
    public class FUIFFFMainComponent : Component
    {
        public FUIFFFMain FuiFFFMain { get; set; }     
        
        public FUIFFFSlotsScrollComponent SlotsScrollComponent { get; set; }

        public SlotsFFFMainFSMComponent FSMComponent { get; set; }

        public FUIInGameToolComponent InGameToolComponent;
        
        public M_Slots_FFF_Info SlotsInfo { get; set; }

        public long AwardNoticeId { get; set; }
        
        public FFFLampsComponent lampsComponent { get; set; }

        public AiComponent Ai_Component { get; set; }

        public FFFAutoGameComponent FFFAutoGameComponent { get; set; }
        /// <summary>
        /// SetWinGold runs before the field is stored, so WinText is refreshed on every assignment;
        /// a value of 0 or less empties the text. Writing the public scoreWin field directly skips
        /// this display update.
        /// </summary>
        public long ScoreWin
        {
            get => this.scoreWin;
            set
            {
                SetWinGold(value);
                this.scoreWin = value;
            }
        }

        /// <summary>
        /// Every path that changes the bet sets this to CurrentGoldRate * BaseScore, so the setter
        /// is what keeps YaFenText in step with the rate.
        /// </summary>
        public long YaFen
        {
            get => this.yafen;
            set
            {
                this.yafen = value;
                SetYaFenText(value);
            }
        }

        /// <summary>
        /// The displayed balance. During a tween it can differ from totalGold for a short time;
        /// _YaFenCallBack and the tween's onComplete set it back to totalGold.
        /// </summary>
        public long SelfGold
        {
            get => this.selfGlod;
            set
            {
                this.selfGlod = value;
                GoldHelper.SetGold(FuiFFFMain.GoldAndShop.goldNumText,value);
            }
        }

        /// <summary>
        /// Index into SlotsHelper.GetTimeScale(); SetTimeScale reads it to set Unity's global
        /// Time.timeScale and the Btn_fast page.
        /// </summary>
        public int FastIndex;

        /// <summary>
        /// Index into RateConfigs. Every bet handler keeps it between 0 and RateConfigs.Count - 1,
        /// and it can point at a locked rate outside the NewPlayer room.
        /// </summary>
        public int RateIndex;

        public long CurrentGoldRate;

        public Slots_AutoGame autoGame_Info;

        /// <summary>
        /// Indices 0 and 1 both count as normal speed; for example, FastIndex 2 returns true.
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

        public bool isAutoStart { get; set; }

        /// <summary>
        /// Set to true by ReloadInit when a free game is restored after reconnecting.
        /// </summary>
        public bool IsReconnectFreeGame;

        public List<FFF_Configs> RateConfigs; //压分档位
        
        /// <summary>
        /// Multiplier from a rate to YaFen; for example, a rate of 100 gives YaFen 900.
        /// </summary>
        public int BaseScore = 9; //基础积分
        
        /// <summary>
        /// Reel-stop index that moves the state machine to ScrollFinish_State. ScrollFinishIndex
        /// lowers it for each result, and the ScrollFinish callback sets it back to 14 after it
        /// fires.
        /// </summary>
        private int scrollFinishIndex = 14;

        private FairyGUI.LongPressGesture begin_LongPress;

        /// <summary>
        /// Saved in OnClickBeginButton so that the long-press handler can cancel that same click.
        /// </summary>
        private int touchId; //SpinButton按键对应的触控id

        /// <summary>
        /// Created at the end of Awake; Dispose cancels it and sets it to null.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Replaced each time SetTipText enters Begin or Scroll, which cancels the idle loop or the
        /// delayed tip still waiting from the previous state.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_Tip;

        /// <summary>
        /// Together with isDelayOver, decides whether the Stop button may be shown. SetCanStop sets
        /// it, and a Stop click clears it so that later clicks do nothing.
        /// </summary>
        private bool isCanStop;

        public long scoreWin;

        private long yafen;

        private long selfGlod;

        /// <summary>
        /// At most one gold tween at a time; both async gold methods finish the old one with
        /// Kill(true) before they set SelfGold again.
        /// </summary>
        private DG.Tweening.Tweener ScoreTweener;

        /// <summary>
        /// Loop condition of BeginLoopIdelTip. It is cleared when the tip token is cancelled and by
        /// the Scroll, AutoNoWin and Win tip states.
        /// </summary>
        private bool isLoopIdelTip;

        /// <summary>
        /// The logical balance, changed at once by YaFenCallBack and AddGold and checked against
        /// YaFen before a spin or an auto run.
        /// </summary>
        public long totalGold;

        /// <summary>
        /// Set only by SetBetState. Its integer value is used as the page index of Bet_Lock.State,
        /// and outside the NewPlayer room it decides what a spin or auto-start click does.
        /// </summary>
        public E_Bet_State E_Bet_State;

        /// <summary>
        /// Creates the view, child components, button handlers and long press, then sets speed and
        /// first state. The ScrollFinish callback is set last, after Init; the FSM and scroll
        /// components get this component and the view as creation arguments.
        /// </summary>
        public void Awake()
        {
            CreateView();

            this.autoGame_Info = new Slots_AutoGame();
            // Must be loaded before anything indexes RateConfigs with RateIndex, such as
            // SetSelfGold and the bet buttons.
            RateConfigs = FFFEnumDefine.GetConfigs();
            this.SlotsScrollComponent =
                ComponentFactory.Create<FUIFFFSlotsScrollComponent, FUIFFF_SlotsScroll, FUIFFFMain>(
                    this.FuiFFFMain.Center.MainScroll, FuiFFFMain);
            this.FSMComponent = ComponentFactory.Create<SlotsFFFMainFSMComponent, FUIFFFMainComponent>(this);
            lampsComponent = this.FuiFFFMain.AddComponent<FFFLampsComponent>();
            Ai_Component = this.FuiFFFMain.AddComponent<AiComponent>();
            FFFAutoGameComponent = this.FuiFFFMain.AddComponent<FFFAutoGameComponent>();
            this.InGameToolComponent = Game.Scene.AddComponent<FUIInGameToolComponent, FUIInGameTool>(this.FuiFFFMain.Menu);
            Game.Scene.AddComponent<FUISlots_DropGoodsComponent, FUISlots_DropGoods>(this.FuiFFFMain.DropGoods);
            /*------------------------------按钮绑定点击事件--------------------------------------------*/
            this.FuiFFFMain.Slots_BottomMenu.begin.onClick.Add(OnClickBeginButton);   //Spin Button
          
            this.FuiFFFMain.Slots_BottomMenu.Btn_Stop.onClick.Add(OnClickStopButton); //Stop Button
            
            this.FuiFFFMain.Slots_BottomMenu.Btn_Add.onClick.Add(OnClickAddYaFenButton); //压分增加Button
         
            this.FuiFFFMain.Slots_BottomMenu.Btn_Reduce.onClick.Add(OnClickReduceYaFenButton); //压分减少Button
           
            this.FuiFFFMain.Slots_BottomMenu.Btn_Help.onClick.Add(OnClickHelpButton); //帮助Button
         
            this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.self.onClick.Add(OnAutoClickStopButton); //StartMore Button

            this.FuiFFFMain.Slots_BottomMenu.Btn_MaxYaFen.self.onClick.Add(OnClickMaxYaFenButton); //MaxYaFen Button
            
            this.FuiFFFMain.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton); //Btn_shop Button

            this.FuiFFFMain.Slots_BottomMenu.Btn_fast.self.onClick.Add(OnClickFastButton); //快速转动Button

            this.FuiFFFMain.Slots_BottomMenu.Btn_fast_lock.self.onClick.Add(OnClickFastLockButton); //Btn_fast_lock Button

            this.FuiFFFMain.Slots_BottomMenu.Bet_Lock.Btn_Upgrade.onClick.Add(OnClickUpButton);

            /*------------------------------------------------------------------------------*/
            
            begin_LongPress = new LongPressGesture(this.FuiFFFMain.Slots_BottomMenu.begin);
            // Fires after holding the Spin button for 0.5 seconds; with once set, it fires a
            // single time per press.
            begin_LongPress.trigger = 0.5f;
            begin_LongPress.once = true;
            begin_LongPress.onAction.Add(OnShowAutoGameSelectView);
            
            // FastIndex 0 makes SetTimeScale use the first entry of the time-scale list as the
            // starting global speed.
            this.FastIndex = 0;
            SetTimeScale();
            this.SetTransitionScale();
            this.Init();
            // Called for each reel-stop index the scroll component reports. Only the index equal
            // to scrollFinishIndex moves the state machine on; for example, with a target of 8,
            // reports for 14 and 11 are ignored.
            this.SlotsScrollComponent.ScrollFinish = (index) =>
            {
                if (index == this.scrollFinishIndex)
                {
                    this.FSMComponent.SetState(this.FSMComponent.ScrollFinish_State);
                    this.scrollFinishIndex = 14;
                }
            };
            this.cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Registers the view under the name "FFFMain", which RemoveView uses to remove it again,
        /// so the two names must stay the same.
        /// </summary>
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            this.FuiFFFMain =FUIFFFMain.CreateInstance();
            this.FuiFFFMain.Name = "FFFMain";
            this.FuiFFFMain.MakeFullScreenAndCenter();
            fuiComponent.Add(this.FuiFFFMain, true);
        }

        private void SetYaFenText(long yafen)
        {
            GoldHelper.SetGold(this.FuiFFFMain.Slots_BottomMenu.YaFenText, yafen);
        }

        /// <summary>
        /// Used when the table changes. It cancels the state machine's token so that its pending
        /// work stops, clears movies and lamps, and resets the reels, then shows the table name and
        /// the Begin tip.
        /// </summary>
        public void ChangeTableRefreshInfo()
        {
            this.SetGameInfo();
            this.SetTipText(E_Slots_TipState.Begin);
            this.FSMComponent.cancellationTokenSource?.Cancel();
            this.SlotsScrollComponent.HideAllMovie(false);
            this.lampsComponent.StopPlay();
            this.SlotsScrollComponent.Init();
        }
        
        /// <summary>
        /// Setting ScoreWin to 0 empties WinText, and it also lets ReadyBegin show the Begin tip.
        /// </summary>
        public void Init()
        {
            this.SetGameInfo();
            this.ScoreWin = 0;
            this.ReadyBegin();
            this.RefreshFastState();
        }

        /// <summary>
        /// Steps the target down from 14 to 11, 8 and 5 while each one is in Fa_Guang. For example,
        /// {14, 11} gives 8, but {11} alone stays at 14 because the 14 check fails first. It must
        /// run after SlotsFFFResult has been set.
        /// </summary>
        private void ScrollFinishIndex()
        {
            this.scrollFinishIndex = 14;
            if (this.FSMComponent.SlotsFFFResult.Fa_Guang.Contains(14))
            {
                this.scrollFinishIndex = 11;
                if (this.FSMComponent.SlotsFFFResult.Fa_Guang.Contains(11))
                {
                    this.scrollFinishIndex = 8;
                    if (this.FSMComponent.SlotsFFFResult.Fa_Guang.Contains(8))
                    {
                        this.scrollFinishIndex = 5;
                    }
                }
            }
        }

        /// <summary>
        /// Restores a free game after reconnecting. YaFen is rebuilt from the saved Bet; for
        /// example, Bet 20 gives 180. An empty Result list leaves the reels as they are, and the
        /// counter shows remaining/total, so a total of 10 with 3 used shows "7/10".
        /// </summary>
        public void ReloadInit(SlotsReconnectInfo info)
        {
            this.ScoreWin = info.Gold;
            this.CurrentGoldRate = info.Bet;
            this.YaFen = this.CurrentGoldRate * this.BaseScore;
            this.IsReconnectFreeGame = true;
            this.FSMComponent.TotalFreeGameCount = info.CurrentTotalCount; //赋值总免费游戏次数
            this.FSMComponent.FreeGameUseNum = info.UsedCount;
            //赋值已有结果
            if (info.Result.Count > 0)
            {
                // Gives the scroll component a new list built from info.Result instead of the list
                // from info.
                this.SlotsScrollComponent.Reload(new List<int>(info.Result));
            }

            // Locks the bet buttons so the restored bet cannot be changed during the free game.
            DisableAllButton();

            SetBeginControl(E_Slots_BeginState.FreeGame);

            SetTipText(E_Slots_TipState.Win);

            FuiFFFMain.Bg.selectedIndex = 1;

            this.FuiFFFMain.Slots_BottomMenu.FreeGame.add.Play();

            this.FuiFFFMain.Slots_BottomMenu.FreeGame.self.text =
                $"{this.FSMComponent.TotalFreeGameCount - this.FSMComponent.FreeGameUseNum}/{this.FSMComponent.TotalFreeGameCount}";
        }

        /// <summary>
        /// Enters FreeGame_State directly, without the Start path that a spin click takes.
        /// </summary>
        public void Reload()
        {
            this.FSMComponent.SetState(this.FSMComponent.FreeGame_State);
        }

        /// <summary>
        /// With an empty Fa_Guang list the state is left unchanged.
        /// </summary>
        public void SetFa_GuangState()
        {
            if (this.FSMComponent.SlotsFFFResult.Fa_Guang.Count > 0)
            {
                this.FSMComponent.SetState(this.FSMComponent.scrollFa_Guang);
            }
        }
        
        private void SetWinGold(long value)
        {
            if (value > 0)
            {
                GoldHelper.SetGold(this.FuiFFFMain.Slots_BottomMenu.WinText, value);
            }
            else
            {
                this.FuiFFFMain.Slots_BottomMenu.WinText.text = "";
            }
        }

        /// <summary>
        /// The Begin tip is shown only when there is no win, so a win that is still displayed stays
        /// visible. Also enables the bet buttons again after DisableAllButton.
        /// </summary>
        public void ReadyBegin()
        {
            SetBeginControl(E_Slots_BeginState.Begin);
            if (ScoreWin == 0)
                SetTipText(E_Slots_TipState.Begin);
            OpenAllButton();
        }

        /// <summary>
        /// Page 1 of the Auto controller is the auto-game choice opened by the long press; this
        /// sets it back to 0.
        /// </summary>
        public void CloseAIView()
        {
            if (this.FuiFFFMain.Slots_BottomMenu.Auto.selectedIndex == 1)
            {
                this.FuiFFFMain.Slots_BottomMenu.Auto.selectedIndex = 0;
            }
        }

        /// <summary>
        /// Waits 200 ms, finishes any running gold tween, then shows the already reduced totalGold.
        /// </summary>
        private async ETVoid _YaFenCallBack()
        {
            await TimerComponent.Instance.WaitAsync(200);
            this.ScoreTweener?.Kill(true);
            this.SelfGold = this.totalGold;
        }
        
        /// <summary>
        /// The bet is taken from totalGold at once, while the display changes later; for example,
        /// totalGold 1000 with YaFen 90 becomes 910.
        /// </summary>
        public void YaFenCallBack()
        {
            long yafen = YaFen;
            this.totalGold -= yafen;
            _YaFenCallBack().Coroutine();
        }

        /// <summary>
        /// Counts the display from SelfGold up to SelfGold + gold over 0.5 seconds, at an even
        /// rate. For example, 910 plus 300 counts up to 1210. onComplete then sets the display to
        /// totalGold, so the display ends equal to it even if several adds overlapped.
        /// </summary>
        private async ETVoid _AddGold(long gold)
        {
            await TimerComponent.Instance.WaitAsync(100);
            this.ScoreTweener?.Kill(true);
            double score = this.SelfGold;
            double startvalue = score + gold;
            this.ScoreTweener = DOTween.To(() => score, (value) => { this.SelfGold = (long) value;}, startvalue, 0.5f).SetEase(Ease.Linear);
            this.ScoreTweener.onComplete = () =>
            {
                this.SelfGold = this.totalGold;
            };
        }

        /// <summary>
        /// Outside the NewPlayer room, the bet state is checked again because the new balance may
        /// now cover the bet, changing GoldNoEnough to Normal.
        /// </summary>
        public void AddGold(long gold)
        {
            this.totalGold += gold;
            _AddGold(gold).Coroutine();
            if (RoomHelper.CurrentRoomType != ERoomType.NewPlayer)
            {
                SetBetState();
            }
        }

        private void SetGameInfo()
        {
            this.FuiFFFMain.RoomInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        /// <summary>
        /// Sets both the displayed and the logical balance. The index passed in is used to index
        /// RateConfigs directly, so it must be within range. In the NewPlayer room this method sets
        /// YaFen and the Max tip itself; in other rooms SetBetState does both.
        /// </summary>
        public void SetSelfGold(long gold, int index)
        {
            this.SelfGold = gold;
            this.totalGold = gold;
            this.RateIndex = index;
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                this.CurrentGoldRate = RateConfigs[RateIndex].rate;
                this.YaFen = CurrentGoldRate * BaseScore;
                if (RateIndex == GetMaxUnLockIndex_NewPlayer())
                {
                    SetMaxYaFenTip(true);
                }else
                {
                    SetMaxYaFenTip(false);
                }
            }
            else
            {
                SetBetState();
            }
        }

        /// <summary>
        /// A state of 0 is taken as success. Any other value shows the network dialog, and the
        /// player leaves the game after confirming it. In a free game SetCanStop(true) is skipped,
        /// so no Stop button is offered.
        /// </summary>
        public void SetResult(int state, M_Slots_FFF_Info slotsInfo, long awardNoticeId, bool isFreeGame = false)
        {
            if (state == 0)
            {
                if (!isFreeGame)
                {
                    SetCanStop(true);
                }
                this.AwardNoticeId = awardNoticeId;
                SetResult(slotsInfo);
            }
            else
            {
                FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.NetWrong,
                    () => { InGameToolHelper.LeaveGame();});
            }
        }

        /// <summary>
        /// Marks the stop delay as elapsed but shows the page where Stop cannot be clicked, which
        /// is used right after a stop.
        /// </summary>
        public void OpenStop()
        {
            this.isDelayOver = true;
            this.SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        private bool isDelayOver = false;

        /// <summary>
        /// The Stop or Auto page appears only if isCanStop is already true when the wait ends.
        /// Otherwise, a later SetCanStop(true) shows it, because isDelayOver is now true. The
        /// button therefore needs both the delay and the result.
        /// </summary>
        public async ETVoid DelayOpenStop(long times)
        {
            await SlotsHelper.Wait(times);
            isDelayOver = true;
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

        //能点击stop按钮
        public void SetCanStop(bool iscanStop)
        {
            this.isCanStop = iscanStop;
            if (!this.isCanStop)
            {
                isDelayOver = false;
                this.SetBeginControl(E_Slots_BeginState.StopNoClick);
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

        /// <summary>
        /// Builds SlotsFFFResult from the raw result, using the free-game flag. Only in a free game
        /// is the Fa_Guang list also passed to the reels. ScrollFinishIndex comes last because it
        /// reads the new Fa_Guang.
        /// </summary>
        public void SetResult(M_Slots_FFF_Info slotsInfo)
        {
            this.SlotsInfo = slotsInfo;
            this.FSMComponent.SlotsFFFResult =
                SlotsFFFHelper.Calculate(this.SlotsInfo.Result, this.FSMComponent.IsInFreeGame);
            if (this.FSMComponent.IsInFreeGame)
            {
                this.SlotsScrollComponent.SetFreeResult(SlotsFFFHelper.Transform(this.SlotsInfo.Result),
                    this.FSMComponent.SlotsFFFResult.Fa_Guang);
            }
            else
            {
                this.SlotsScrollComponent.SetResult(SlotsFFFHelper.Transform(this.SlotsInfo.Result));
            }

            ScrollFinishIndex();
        }

        /// <summary>
        /// In the NewPlayer room only the balance is checked; for example, totalGold 50 with YaFen
        /// 90 opens the gift popup, with a flag telling whether 50 is below ReliefLimit. Other
        /// rooms act on E_Bet_State, so only Normal starts auto-play.
        /// </summary>
        public void SetAutoGameInfo(bool UnLimit, int times, bool unitlBonus = false)
        {
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                if (this.YaFen > this.totalGold)
                {
                    Game.EventSystem.Run("AutoPopupBrokeGiftBag", this.totalGold < VIPHelper.ReliefLimit);
                    return;
                }

                this.autoGame_Info.UnLimit = UnLimit;
                this.autoGame_Info.Times = times;
                this.autoGame_Info.UnitlBonus = unitlBonus;
                SetBeginControl(E_Slots_BeginState.Auto);
                this.FSMComponent.SetState(this.FSMComponent.AutoStart_State);
                this.RefreshAutoGameInfo();
            }
            else
            {
                switch (this.E_Bet_State)
                {
                    case E_Bet_State.Normal:
                        this.autoGame_Info.UnLimit = UnLimit;
                        this.autoGame_Info.Times = times;
                        this.autoGame_Info.UnitlBonus = unitlBonus;
                        SetBeginControl(E_Slots_BeginState.Auto);
                        this.FSMComponent.SetState(this.FSMComponent.AutoStart_State);
                        this.RefreshAutoGameInfo();
                        break;
                    case E_Bet_State.LockWithVip:
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag",false);
                        break;
                    case E_Bet_State.LockWithVipAndBind:
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag",false);
                        Game.EventSystem.Run("ShowView_BindAward");
                        break;
                    case E_Bet_State.GoldNoEnough:
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag", this.totalGold < VIPHelper.ReliefLimit);
                        break;
                }
            }
        }

        /// <summary>
        /// Only a counted run uses up a turn; for example, Times 5 becomes 4. Unlimited and
        /// until-bonus runs keep Times as it is.
        /// </summary>
        public void AutoGameBeginCallBack()
        {
            if (!(this.autoGame_Info.UnLimit || this.autoGame_Info.UnitlBonus))
            {
                this.autoGame_Info.Times--;
            }

            RefreshAutoGameInfo();
        }

        /// <summary>
        /// Clearing isCanStop makes further clicks do nothing until SetCanStop(true) runs again.
        /// </summary>
        public void OnClickStopButton()
        {
            if (this.isCanStop)
            {
                this.SlotsScrollComponent.StopImmediately();
                this.isCanStop = false;
                OpenStop();
            }
        }

        public void OnClickBeginButton(EventContext context)
        {
            // Uses the same "Slots_Spin" lock as the bet buttons, so a spin and a bet change
            // cannot be handled in the same short window. Clicks while the state machine is
            // running are also ignored.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || this.FSMComponent.isRunState)
            {
                return;
            }

            //演航本次触控的id
            this.touchId = context.inputEvent.touchId;
            
            // Closes the auto-game choice if it is open, so a tap on Spin does not leave it
            // showing.
            CloseAIView();
            
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);
                // When NoviceOver() returns true, this click stops here and no spin starts.
                if (SlotsNoviceGuideHelper.NoviceOver())
                {
                    return;
                }

                if (this.YaFen > this.totalGold)
                {
                    Game.EventSystem.Run("AutoPopupBrokeGiftBag", this.totalGold < VIPHelper.ReliefLimit);
                    return;
                }
                
                this.FSMComponent.SetState(this.FSMComponent.Start_state);
            }
            else
            {
                // Only Normal starts a spin. Locked states play the click sound and open the gift
                // popup, with LockWithVipAndBind also opening the bind view; GoldNoEnough passes
                // whether the balance is below ReliefLimit.
                switch (this.E_Bet_State)
                {
                    case E_Bet_State.Normal:
                        this.FSMComponent.SetState(this.FSMComponent.Start_state);
                        break;
                    case E_Bet_State.LockWithVip:
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag",false);
                        break;
                    case E_Bet_State.LockWithVipAndBind:
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag",false);
                        Game.EventSystem.Run("ShowView_BindAward");
                        break;
                    case E_Bet_State.GoldNoEnough:
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag", this.totalGold < VIPHelper.ReliefLimit);
                        break;
                }
            }
        }

        //长按begin按钮调出StartMore界面
        private void OnShowAutoGameSelectView()
        {
            //取消本次的点击事件
            Stage.inst.CancelClick(touchId);
           //以把这个点击按钮的点击事件屏蔽，再手动触发其他逻辑
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                // Here the auto-game choice opens only when NoviceOver() is false, which is the
                // opposite of the check in OnClickBeginButton.
                SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Spine_Over);
                if (!SlotsNoviceGuideHelper.NoviceOver())
                {
                    this.FuiFFFMain.Slots_BottomMenu.Auto.selectedIndex = 1;
                }
            }
            else
            {
                this.FuiFFFMain.Slots_BottomMenu.Auto.selectedIndex = 1;
            }
        }

        //StartMore Button事件
        public void OnAutoClickStopButton()
        {
            // A new Slots_AutoGame clears UnLimit, Times and UnitlBonus before the AI stops.
            this.autoGame_Info = new Slots_AutoGame();
            this.isAutoStart = false;
            this.Ai_Component.StopAi();
            SetBeginControl(E_Slots_BeginState.StopNoClick);
        }

        /// <summary>
        /// Does the same as the Auto button, but only while auto-play is running; otherwise it
        /// changes nothing.
        /// </summary>
        public void StopAuto()
        {
            if (this.isAutoStart)
            {
                this.autoGame_Info = new Slots_AutoGame();
                this.isAutoStart = false;
                this.Ai_Component.StopAi();
                SetBeginControl(E_Slots_BeginState.StopNoClick);
            }
        }

        /// <summary>
        /// Begin and Scroll cancel the previous tip token and create a new one, so at most one idle
        /// loop or delayed tip is running. AutoNoWin and Win only cancel it, and Win switches the
        /// view from the tip text to the win text.
        /// </summary>
        public void SetTipText(E_Slots_TipState state)
        {
            switch (state)
            {
                case E_Slots_TipState.Begin: //默认提示
                    this.FuiFFFMain.Slots_BottomMenu.TipText.visible = true;
                    this.FuiFFFMain.Slots_BottomMenu.WinText.visible = false;
                    this.FuiFFFMain.Slots_BottomMenu.winTip.visible = false;
                    this.FuiFFFMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    cancellationTokenSource_Tip?.Cancel();
                    cancellationTokenSource_Tip = new CancellationTokenSource();
                    this.isLoopIdelTip = true;
                    BeginLoopIdelTip(0,cancellationTokenSource_Tip.Token).Coroutine();
                    break;
                case E_Slots_TipState.Scroll: //转动时提示
                    this.isLoopIdelTip = false;
                    cancellationTokenSource_Tip?.Cancel();
                    cancellationTokenSource_Tip = new CancellationTokenSource();
                    DelaySetTip(cancellationTokenSource_Tip.Token).Coroutine();
                    break;
                case E_Slots_TipState.AutoNoWin: //Auto时无赢分时提示
                    this.cancellationTokenSource_Tip?.Cancel();
                    this.isLoopIdelTip = false;
                    this.FuiFFFMain.Slots_BottomMenu.TipText.visible = true;
                    this.FuiFFFMain.Slots_BottomMenu.WinText.visible = false;
                    this.FuiFFFMain.Slots_BottomMenu.winTip.visible = false;
                    this.FuiFFFMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(state);
                    break;
                case E_Slots_TipState.Win: //有赢分时提示
                    this.cancellationTokenSource_Tip?.Cancel();
                    this.isLoopIdelTip = false;
                    this.FuiFFFMain.Slots_BottomMenu.TipText.visible = false;
                    this.FuiFFFMain.Slots_BottomMenu.WinText.visible = true;
                    this.FuiFFFMain.Slots_BottomMenu.winTip.visible = true;
                    break;
            }
        }

        /// <summary>
        /// Waits only when the last result paid gold. The wait is the larger of 500 /
        /// Time.timeScale and 250 ms; for example, a scale of 1 gives 500, 2 gives 250, and 4 gives
        /// 125, which is raised to 250. With no win, the wait is 0.
        /// </summary>
        private async ETVoid DelaySetTip(CancellationToken cancellationToken)
        {
            long time = 0;
            if (this.SlotsInfo != null && this.SlotsInfo.Gold > 0)
            {
                time = (long)(500 / Time.timeScale > 250 ? 500 / Time.timeScale : 250);
            }
            await TimerComponent.Instance.WaitAsync(time,cancellationToken);
            this.FuiFFFMain.Slots_BottomMenu.TipText.visible = true;
            this.FuiFFFMain.Slots_BottomMenu.WinText.visible = false;
            this.FuiFFFMain.Slots_BottomMenu.winTip.visible = false;
            this.FuiFFFMain.Slots_BottomMenu.TipText.text = SlotsHelper.GetTipString(E_Slots_TipState.Scroll);
        }

        /// <summary>
        /// Every 4000 ms it switches between IdelStateTips[0] and [1], so a start at 0 shows entry
        /// 1 first. The token registration clears isLoopIdelTip, which ends the loop after
        /// cancellation.
        /// </summary>
        public async ETVoid BeginLoopIdelTip(int index,CancellationToken cancellationToken)
        {
            int beginIndex = index;
            cancellationToken.Register(() =>
            {
                this.isLoopIdelTip = false;
            });
            while (this.isLoopIdelTip)
            {
                await TimerComponent.Instance.WaitAsync(4000,cancellationToken);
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

                    this.FuiFFFMain.Slots_BottomMenu.TipText.text = SlotsHelper.IdelStateTips[beginIndex];
                }
            }
        }

        /// <summary>
        /// The controller page equals the enum's integer value, except that QuickBegin is mapped to
        /// page 0. Auto also refreshes the auto counter shown on the button.
        /// </summary>
        public void SetBeginControl(E_Slots_BeginState state)
        {
            switch (state)
            {
                case E_Slots_BeginState.Begin:
                    this.FuiFFFMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)E_Slots_BeginState.Begin;
                    break;
                case E_Slots_BeginState.FreeGame:
                    this.FuiFFFMain.Slots_BottomMenu.BeginButtonControl.selectedIndex =
                        (int)E_Slots_BeginState.FreeGame;
                    break;
                case E_Slots_BeginState.Stop:
                    this.FuiFFFMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)E_Slots_BeginState.Stop;
                    break;
                case E_Slots_BeginState.StopNoClick:
                    this.FuiFFFMain.Slots_BottomMenu.BeginButtonControl.selectedIndex =
                        (int)E_Slots_BeginState.StopNoClick;
                    break;
                case E_Slots_BeginState.Auto:
                    this.FuiFFFMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = (int)E_Slots_BeginState.Auto;
                    this.RefreshAutoGameInfo();
                    break;
                case E_Slots_BeginState.QuickBegin:
                    this.FuiFFFMain.Slots_BottomMenu.BeginButtonControl.selectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// UnitlBonus is checked before UnLimit, so it wins when both are set. A counted run shows
        /// Times and changes AutoControl to page 1 once Times reaches 0.
        /// </summary>
        public void RefreshAutoGameInfo()
        {
            if (this.autoGame_Info.UnitlBonus)
            {
                this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
               
                this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 2;
            }
            else if (this.autoGame_Info.UnLimit)
            {
                this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 0;
                this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex = 0;
            }
            else
            {
                this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.UnLimitControl.selectedIndex = 1;
                this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.times.text = autoGame_Info.Times.ToString();
                this.FuiFFFMain.Slots_BottomMenu.Btn_AutoStart.AutoControl.selectedIndex =
                    this.autoGame_Info.Times > 0 ? 0 : 1;
            }
        }

        /// <summary>
        /// Only the three bet buttons are disabled; Spin, Stop and the others are not changed.
        /// </summary>
        public void DisableAllButton()
        {
            this.FuiFFFMain.Slots_BottomMenu.Btn_Add.enabled = false;
            this.FuiFFFMain.Slots_BottomMenu.Btn_Reduce.enabled = false;
            this.FuiFFFMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = false;
        }

        public void OpenAllButton()
        {
            this.FuiFFFMain.Slots_BottomMenu.Btn_MaxYaFen.self.enabled = true;
            this.FuiFFFMain.Slots_BottomMenu.Btn_Add.enabled = true;
            this.FuiFFFMain.Slots_BottomMenu.Btn_Reduce.enabled = true;
        }

        /// <summary>
        /// In the NewPlayer room the index wraps to 0 after the highest level-unlocked rate. In
        /// other rooms it wraps only at the end of RateConfigs, so it can stop on a locked rate,
        /// and SetBetState then marks it as locked. For example, with 5 configs, index 4 becomes 0.
        /// </summary>
        private void OnClickAddYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || this.FSMComponent.isRunState)
            {
                return;
            }

            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                if (RateIndex < GetMaxUnLockIndex_NewPlayer())
                {
                    RateIndex++;
                }else
                {
                    RateIndex = 0;
                }

                if (RateIndex == GetMaxUnLockIndex_NewPlayer())
                {
                    SetMaxTip();
                }else
                {
                    SetMaxYaFenTip(false);
                }

                CurrentGoldRate = RateConfigs[RateIndex].rate;
                this.YaFen = CurrentGoldRate * BaseScore;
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

                SetBetState();   
            }
        }
        
        //遍历已解锁压分的等级下表
        private int GetMaxUnLockIndex_NewPlayer()
        {
            // Scans down from the top and stops at the first rate whose UnLockLv is at or below
            // the player level. Index 0 is never checked, so it is returned when nothing above it
            // is unlocked. For example, UnLockLv [1, 1, 5, 10] at level 6 gives 2.
            int index = this.RateConfigs.Count - 1;
            
            for (int i = index; i > 0 ; i--)
            {
                if (this.RateConfigs[i].UnLockLv <= LvUpHelper.GetPlayerLv())
                {
                    break;
                }
                index--;
            }

            return index;
        }

        /// <summary>
        /// Goes down one step. From 0 it wraps to the highest level-unlocked rate in the NewPlayer
        /// room, or to the last config in other rooms.
        /// </summary>
        private void OnClickReduceYaFenButton()
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || this.FSMComponent.isRunState)
            {
                return;
            }

            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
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
                this.YaFen = CurrentGoldRate * this.BaseScore;
            }
            else
            {
                if (RateIndex != 0)
                {
                    RateIndex--;
                }
                else
                {
                    RateIndex = this.RateConfigs.Count - 1;
                }

                SetBetState();
            }
        }

        /// <summary>
        /// Does nothing when the bet is already at the highest unlocked rate, so no extra
        /// sound-only change happens.
        /// </summary>
        private void OnClickMaxYaFenButton()
        {
           
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100) || this.FSMComponent.isRunState)
            {
                return;
            }

            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                if (RateIndex != GetMaxUnLockIndex_NewPlayer())
                {
                    RateIndex = GetMaxUnLockIndex_NewPlayer();
                    CurrentGoldRate = RateConfigs[RateIndex].rate;
                    this.YaFen = CurrentGoldRate * BaseScore;
                    SetMaxYaFenTip(true);
                }
            }
            else
            {
                if (this.RateIndex != GetMaxUnLockIndex())
                {
                    this.RateIndex = GetMaxUnLockIndex();

                    SetBetState();
                }
            }
        }

        /// <summary>
        /// Players at VIP 0 need a rate with UnlockVipLv at or below 0 and BindLimit at or below
        /// BindState. Players above VIP 0 are limited only by VIP level. Index 0 is never checked,
        /// so the minimum result is 0. For example, at VIP 2 with UnlockVipLv [0, 1, 2, 3], the
        /// result is 2.
        /// </summary>
        private int GetMaxUnLockIndex()
        {
            int rate_i = this.RateConfigs.Count - 1;
            if (VIPHelper.GetVipLv() == 0)
            {
                for (int i = rate_i; i > 0; i--)
                {
                    if (this.RateConfigs[i].UnlockVipLv > VIPHelper.GetVipLv())
                    {
                        rate_i--;
                    }
                    else
                    {
                        if (this.RateConfigs[i].BindLimit > UserInfoComponent.Instance.BindState)
                        {
                            rate_i--;
                        }else 
                            break;
                    }
                }
            }
            else
            {
                for (int i = rate_i; i > 0; i--)
                {
                    if (this.RateConfigs[i].UnlockVipLv <= VIPHelper.GetVipLv())
                    {
                        break;
                    }
                    else
                    {
                        rate_i--;
                    }
                }
            }

            return rate_i;
        }

        /// <summary>
        /// The lock tip, which names player level + 1, is skipped when the bet is already the last
        /// config, because nothing above it can unlock.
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
            this.FuiFFFMain.Slots_BottomMenu.Btn_MaxYaFen.Max.selectedIndex = isMax ? 1 : 0;
        }

        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
        }

        /// <summary>
        /// Steps through the time-scale list and wraps to the start; with 3 entries the order is 0,
        /// 1, 2, 0.
        /// </summary>
        private void OnClickFastButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            this.FastIndex = ++FastIndex == SlotsHelper.GetTimeScale().Count ? 0 : FastIndex;
            SetTimeScale();
        }

        private void OnClickFastLockButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Slots_Experience_Speed);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.VIPUnLockSpeed);
            }
        }

        //投注状态模式下，点击解锁按钮弹出礼包
        private void OnClickUpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Only the two lock states react to a click; Normal and GoldNoEnough do nothing here.
            switch (this.E_Bet_State)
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

        private void SetTimeScale()
        {
            // Changes Unity's global Time.timeScale, which affects all scaled time, including the
            // wait computed in DelaySetTip.
            Time.timeScale = SlotsHelper.GetTimeScale()[this.FastIndex];
            this.FuiFFFMain.Slots_BottomMenu.Btn_fast.state.selectedIndex = this.FastIndex;
        }

        private void SetTransitionScale()
        {
            // The free-game counter transition runs at the fixed SlotsHelper speed.
            this.FuiFFFMain.Slots_BottomMenu.FreeGame.add.timeScale = SlotsHelper.SlotsTimeScale;
        }

        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIFFFHelpComponent>().Show();
        }

        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("FFFMain");
        }

        /// <summary>
        /// Plays the spine animation once, hides it after 1000, and raises the bet to the highest
        /// level-unlocked rate.
        /// </summary>
        public void NoviceGuideLvUp()
        {
            this.FuiFFFMain.Slots_BottomMenu.spine_anim.spineAnimation.Initialize(false);
            this.FuiFFFMain.Slots_BottomMenu.spine_anim.visible = true;
            this.FuiFFFMain.Slots_BottomMenu.spine_anim.spineAnimation.AnimationState.SetAnimation(0,"animation",false);
            DelayHideSpinAnim().Coroutine();
            SetNoviceMaxYaFen();
        }

        public void ChangeYaFen()
        {
            // Runs only once for each level-up, because IsLvUp is cleared, and only when the new
            // level unlocks a rate above the current bet.
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer && SlotsNoviceGuideHelper.IsLvUp)
            {
                if (IsHaveChange())
                {
                    NoviceGuideLvUp();
                    SlotsNoviceGuideHelper.IsLvUp = false;
                }
            }
        }

        public bool IsHaveChange()
        {
            int index = 0;
            // Scans up and stops at the first locked rate, so index is the top of the unlocked run
            // starting at 0. For example, UnLockLv [1, 3, 8] at level 4 gives 1, and with
            // RateIndex 0 the method returns true.
            for (int i = 0; i < RateConfigs.Count; i++)
            {
                if (RateConfigs[i].UnLockLv <= LvUpHelper.GetPlayerLv())
                {
                    index = i;
                }else
                {
                    break;
                }
            }
            
            if (index > RateIndex)
            {
                return true;
            }

            return false;
        }

        private void SetNoviceMaxYaFen()
        {
            int index = 0;
            // Uses the same upward scan as IsHaveChange, but it only raises RateIndex; a bet
            // already at or above the unlocked top is kept.
            for (int i = 0; i < RateConfigs.Count; i++)
            {
                if (RateConfigs[i].UnLockLv <= LvUpHelper.GetPlayerLv())
                {
                    index = i;
                }else
                {
                    break;
                }
            }

            if (index > RateIndex)
            {
                RateIndex = index;
                this.CurrentGoldRate = RateConfigs[RateIndex].rate;
                this.YaFen = CurrentGoldRate * BaseScore;
            }
        }

        public void NoviceGuideSpin(bool isShow)
        {
            this.FuiFFFMain.Slots_BottomMenu.Novice_Spine.visible = isShow;
        }

        public async ETVoid DelayHideSpinAnim()
        {
            await SlotsHelper.Wait(1000);
            this.FuiFFFMain.Slots_BottomMenu.spine_anim.visible = false;
        }

        public void RefreshFastState()
        {
            // In the NewPlayer room the novice level limit decides which of the lock button and
            // the fast button shows. Other rooms unlock speed for any VIP level or for the normal
            // level limit.
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                FuiFFFMain.Slots_BottomMenu.Btn_fast_lock.Visible =
                    (LvUpHelper.GetPlayerLv() <
                     LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice));
                FuiFFFMain.Slots_BottomMenu.Btn_fast.Visible =
                    (LvUpHelper.GetPlayerLv() >=
                     LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice));
                FuiFFFMain.Slots_BottomMenu.Btn_fast.self.enabled =
                    (LvUpHelper.GetPlayerLv() >=
                     LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice));
            }
            else
            {
                if (VIPHelper.GetVipLv() > 0 || (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp)))
                {
                    FuiFFFMain.Slots_BottomMenu.Btn_fast.Visible = true;
                    FuiFFFMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
                    FuiFFFMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                }
                else
                {
                    FuiFFFMain.Slots_BottomMenu.Btn_fast.Visible = false;
                    FuiFFFMain.Slots_BottomMenu.Btn_fast_lock.Visible = true;
                }
            }
        }

        /// <summary>
        /// A higher VIP level may unlock the current rate, so the bet state is worked out again.
        /// </summary>
        public void Vip_Up()
        {
            if (RoomHelper.CurrentRoomType != ERoomType.NewPlayer)
            {
                if (VIPHelper.GetVipLv() > 0)
                {
                    FuiFFFMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                    FuiFFFMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
                    FuiFFFMain.Slots_BottomMenu.Btn_fast.Visible = true;
                }

                SetBetState();
            }
        }

        public void Lv_Up()
        {
            if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
            {
                if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
                {
                    FuiFFFMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                    FuiFFFMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
                    FuiFFFMain.Slots_BottomMenu.Btn_fast.Visible = true;
                    // Only on the exact level that unlocks speed is FastIndex set to the last,
                    // fastest entry; later level-ups keep the player's chosen speed.
                    if (LvUpHelper.GetPlayerLv() ==
                        LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
                    {
                        this.FastIndex = SlotsHelper.GetTimeScale().Count - 1;
                        SetTimeScale();
                    }
                }
            }
            else if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp))
            {
                FuiFFFMain.Slots_BottomMenu.Btn_fast_lock.Visible = false;
                FuiFFFMain.Slots_BottomMenu.Btn_fast.self.enabled = true;
                FuiFFFMain.Slots_BottomMenu.Btn_fast.Visible = true;
            }
        }

        /// <summary>
        /// A bind can raise BindState above a rate's BindLimit, which unlocks that rate for VIP 0
        /// players.
        /// </summary>
        public void BindSuccess()
        {
            if (RoomHelper.CurrentRoomType != ERoomType.NewPlayer)
            {
                SetBetState();
            }
        }

        /// <summary>
        /// Sets the rate and YaFen for RateIndex, then the lock state. An unlocked rate becomes
        /// Normal or GoldNoEnough depending on totalGold. A locked rate with BindLimit above 0
        /// becomes LockWithVipAndBind; otherwise it becomes LockWithVip, and the tip names that
        /// rate's VIP level. For example, index 3 with a maximum unlocked index of 2 and BindLimit
        /// 1 gives LockWithVipAndBind.
        /// </summary>
        private void SetBetState()
        {
            this.CurrentGoldRate = RateConfigs[RateIndex].rate;
            this.YaFen = CurrentGoldRate * BaseScore;
            if (this.RateIndex <= GetMaxUnLockIndex())
            {
                SetMaxYaFenTip(RateIndex == GetMaxUnLockIndex());
                if (totalGold >= YaFen)
                {
                    this.E_Bet_State = E_Bet_State.Normal;
                }
                else
                {
                    this.E_Bet_State = E_Bet_State.GoldNoEnough;
                }
            }
            else
            {
                SetMaxYaFenTip(false);
                if (this.RateConfigs[this.RateIndex].BindLimit > 0)
                {
                    this.E_Bet_State = E_Bet_State.LockWithVipAndBind;
                    FuiFFFMain.Slots_BottomMenu.Bet_Lock.Tip.text = TipLanguageId.Slots_UnLockBet_BindAndVIP1;
                }
                else
                {
                    this.E_Bet_State = E_Bet_State.LockWithVip;
                    FuiFFFMain.Slots_BottomMenu.Bet_Lock.Tip.text =
                        TipLanguageId.Slots_UnLockBet_UpVIP(RateConfigs[RateIndex].UnlockVipLv);
                }
            }

            this.FuiFFFMain.Slots_BottomMenu.Bet_Lock.State.selectedIndex = (int) this.E_Bet_State;
        }

        /// <summary>
        /// The IsDisposed check lets a second call return early. All three tokens are cancelled
        /// before anything is torn down, so waiting tasks stop before the view and child components
        /// are removed.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            this.FSMComponent.cancellationTokenSource?.Cancel();
            this.FSMComponent.cancellationTokenSource = null;
            this.cancellationTokenSource?.Cancel();
            this.cancellationTokenSource = null;
            cancellationTokenSource_Tip?.Cancel();
            cancellationTokenSource_Tip = null;
            base.Dispose();
            this.RemoveView();
            this.SlotsScrollComponent.Dispose();
            this.SlotsInfo = null;
            this.FSMComponent.Dispose();
            this.FSMComponent = null;
            this.Ai_Component.Dispose();
            this.Ai_Component = null;
        }
    }
}
