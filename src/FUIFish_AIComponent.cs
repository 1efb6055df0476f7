/*
 * Builds and drives a settings window for an automated fishing-game player. The window offers four
 * optional limits: a bullet count, a big-win rate, a win-gold target and a lose-gold target. It
 * also has a list of fish that can be locked in a chosen order. Awake creates the FairyGUI view,
 * restores the last saved settings from player prefs, sets default gold targets from the player's
 * gold, fills the lock list from config and wires every button and text field. The start button
 * pushes the toggles and targets into the shared AI component, saves them, optionally starts a
 * cancellable lock coroutine, turns on auto-fire and hides the window. The classes after the
 * component are plain data holders: numeric bounds and default, persistable settings.
 */
using ETModel;
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace ETHotfix
{
    /// <summary>
    /// The four limit toggles, the lock toggle, the bullet-count text and the rate text live only
    /// in the UI widgets and are read back through properties. Win and lose targets also keep
    /// backing fields, so their value changes only when set through the property, not while the
    /// user is typing.
    /// </summary>
    public class FUIFish_AIComponent : WindowComponent
    {
        /// <summary>
        /// Generated view for the window, created in CreateView; every property and handler below
        /// reads or writes its widgets, so CreateView must run before anything else.
        /// </summary>
        private FUIFish_AI fish_AI;
        private AiComponent Ai_Component;
        private PlayerPrefsComponent prefsComponent;
        private Fish_Bncf_AI_Info Bn_AI_Info;
        private Fish_Sss_AI_Info Sss_AI_Info;
        private Fish_Lw_AI_Info Lw_AI_Info;
        /// <summary>
        /// Accepts zero to seventeen digits once commas are stripped, which keeps any accepted
        /// value inside the range of a long. It also matches the empty string, which is why each
        /// check pairs it with IsNullOrWhiteSpace.
        /// </summary>
        private Regex regexInput;
        public Fish_AI_Config Ai_Config;
        /// <summary>
        /// One entry per lock config row, in config order; index i here lines up with index i of
        /// the saved Lock_Info array in SetLockInfo and SaveAiInfo.
        /// </summary>
        private List<FUIItem_Fish_AI_LockComponent> Items_Lock;
        private long win_target;
        private long lose_target;
        /// <summary>
        /// Created anew by each StartLock and cancelled by StopAi and Dispose; it stays null until
        /// a lock run has started, hence the null-conditional cancels.
        /// </summary>
        private CancellationTokenSource tokenSource;

        /// <summary>
        /// Fixed pool of 30 slots filled by CalculateLockFish, where slot n-1 holds the fish with
        /// lock order n; the fish lock coroutine receives it together with LockFishCount.
        /// </summary>
        public List<LockFish> LockFishList { get; private set; }

        /// <summary>
        /// Number of selected fish counted by the last CalculateLockFish, telling the consumer how
        /// many leading slots of LockFishList are meaningful.
        /// </summary>
        public int LockFishCount { get; private set; }

        #region 参数

        /// <summary>
        /// 开启子弹数限制
        /// </summary>
        public bool isOpenCount
        {
            get
            {
                return fish_AI.BulletCount_Frame.Btn_Select.selected;
            }
            set
            {
                fish_AI.BulletCount_Frame.Btn_Select.selected = value;
            }
        }

        public bool isOpenBigWin
        {
            get
            {
                return fish_AI.BigWin_Frame.Btn_Select.selected;
            }
            set
            {
                fish_AI.BigWin_Frame.Btn_Select.selected = value;
            }
        }

        /// <summary>
        /// 开启输赢
        /// </summary>
        public bool isOpenWin
        {
            get
            {
                return fish_AI.Win_Frame.Btn_Select.selected;
            }
            set
            {
                fish_AI.Win_Frame.Btn_Select.selected = value;
            }
        }

        public bool isOpenLose
        {
            get
            {
                return fish_AI.Lose_Frame.Btn_Select.selected;
            }
            set
            {
                fish_AI.Lose_Frame.Btn_Select.selected = value;
            }
        }

        public bool isOpenLock
        {
            get
            {
                return fish_AI.Btn_Lock.selected;
            }
            set
            {
                fish_AI.Btn_Lock.selected = value;
            }
        }

        /// <summary>
        /// 子弹限制数量
        /// </summary>
        public long TurnCount_Target
        {
            get
            {
                // Parsed straight from the displayed text on every read, so it reflects whatever
                // the field currently shows, including text typed but not yet confirmed by
                // focus-out.
                return GoldHelper.ConvertToNum(fish_AI.BulletCount_Frame.content.text);
            }
            set
            {
                fish_AI.BulletCount_Frame.content.text = GoldHelper.ToCommasNumber(value);
            }
        }

        /// <summary>
        /// 大赢倍率
        /// </summary>
        public long Rate_Target
        {
            get
            {
                return GoldHelper.ConvertToNum(fish_AI.BigWin_Frame.content.text);
            }
            set
            {
                fish_AI.BigWin_Frame.content.text = GoldHelper.ToCommasNumber(value);
            }
        }

        /// <summary>
        /// 赢分分数
        /// </summary>
        public long Win_Target
        {
            get
            {
                return win_target;
            }
            set
            {
                // The backing field is written before the text so reads return the exact number
                // even though the field shows a comma-formatted string.
                win_target = value;
                fish_AI.Win_Frame.content.text = GoldHelper.ToCommasNumber(value);
            }
        }

        /// <summary>
        /// 输分分数
        /// </summary>
        public long Lose_Target
        {
            get
            {
                return lose_target;
            }
            set
            {
                lose_target = value;
                fish_AI.Lose_Frame.content.text = GoldHelper.ToCommasNumber(value);
            }
        }

        /// <summary>
        /// 玩家金币
        /// </summary>
        public long PlayerGold
        {
            get
            {
                // Gold as last pushed into the AI component; Awake seeds it from the user info
                // before Init derives the default targets from it.
                return Ai_Component.gold;
            }
        }

        public string CurrentGameScene
        {
            get
            {
                return Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene;
            }
        }

        /// <summary>
        /// 当前最大Order
        /// </summary>
        public int MaxOrder { get; set; }

        #endregion

        #region 初始化
        /// <summary>
        /// Order matters. The view must exist before prefs are loaded into its widgets. The AI
        /// component must hold the gold before Init computes targets from it. Init loads the saved
        /// settings that SetLockInfo reads. LockFishList is only needed once locking starts, so it
        /// is built last.
        /// </summary>
        public void Awake()
        {
            Items_Lock = new List<FUIItem_Fish_AI_LockComponent>();

            CreateView();

            prefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();

            Ai_Component = Game.Scene.GetComponent<AiComponent>();
            Ai_Component.UpdateGold(UserInfoComponent.Instance.UserInfo.NGold);

            regexInput = new Regex(@"^[0-9]{0,17}$");

            Ai_Config = new Fish_AI_Config();

            Init();

            BindEvent();

            SetLockInfo();

            LockFishList = new List<LockFish>();
            // Thirty slots means lock orders 1 to 30 can be stored; CalculateLockFish indexes by
            // order minus one.
            for (int i = 0; i < 30; i++)
            {
                LockFishList.Add(new LockFish());
            }
        }

        /// <summary>
        /// 根据玩家注册金币数指定默认输赢值 以及界面显示
        /// 
        /// </summary>
        public void Init()
        {
            // Restores toggles, bullet and rate targets, and MaxOrder first; the win and lose
            // targets are not restored but recomputed from current gold below.
            LoadAiInfo();

            // Defaults to one and a half times the player's gold and half of it for the lose
            // target; for example 10,000 gold gives a win target of 15,000 and a lose target of
            // 5,000.
            Win_Target = Convert.ToInt64(PlayerGold * 1.5f);

            Lose_Target = Convert.ToInt64(PlayerGold * 0.5f);


            // Picks the view state from the restored lock toggle (1 when locking is on, 0
            // otherwise), so it must run after LoadAiInfo has set that toggle.
            fish_AI.state.selectedIndex = isOpenLock ? 1 : 0;
        }

        /// <summary>
        /// 初始化漁場鎖定數據
        /// </summary>
        public void SetLockInfo()
        {
            // Each lock config row gets one pooled list item paired with the saved lock entry at
            // the same index; the saved Lock_Info array must therefore hold at least as many
            // entries as there are configs, and the default Sss settings hold 11.
            var lockConfigs = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishSssLockConfig));



            for (int i = 0; i < lockConfigs.Length; i++)
            {
                var item = FUIItem_Fish_AI_LockComponent.GetFromPool(fish_AI.LockList.AddItemFromPool(), Parent);
                item.SetData_Sss(lockConfigs[i] as FishSssLockConfig, Sss_AI_Info.fishInfo.Lock_Info[i]);
                Items_Lock.Add(item);
            }

        }
        #endregion

        /// <summary>
        /// 添加鎖定的魚
        /// </summary>
        public int AddLockFish(Fish_Lock_Info info)
        {
            // Hands out the next lock order. A saved order above the current maximum is adopted as
            // the new maximum; otherwise the maximum grows by one. For example, with MaxOrder 3,
            // an entry with Order 0 gets 4, while an entry with Order 7 gets 7.
            if (info.Order > MaxOrder)
            {
                MaxOrder = info.Order;
            }
            else
            {
                MaxOrder++;
            }

            return MaxOrder;
        }

        /// <summary>
        /// 刪除鎖定魚
        /// </summary>
        public void ReduceLockFish(Fish_Lock_Info info)
        {
            // Closes the gap left by a removed order. Every item ranked after it moves up by one
            // and redraws. For example, orders 1, 2 and 3 with order 2 removed become 1 and 2, and
            // MaxOrder drops from 3 to 2. The removed item's own order is not changed here.
            for (int i = 0; i < Items_Lock.Count; i++)
            {
                if (Items_Lock[i].Order_Index > info.Order)
                {
                    Items_Lock[i].Order_Index--;
                    Items_Lock[i].RefreshLockInfo();
                }
            }

            MaxOrder--;
        }

        /// <summary>
        /// 清除当前所有选中鱼
        /// </summary>
        public void OnClickCancelAll()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // Resets every row to unselected with order 0, so the next selection numbering starts
            // again from 1.
            for (int i = 0; i < Items_Lock.Count; i++)
            {
                Items_Lock[i].Order_Index = 0;
                Items_Lock[i].IsSelect = false;
                Items_Lock[i].RefreshLockInfo();
            }

            MaxOrder = 0;
        }

        /// <summary>
        /// 选择当前所有鱼
        /// </summary>
        public void OnClickAllSelect()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // Already-selected rows keep their order; each unselected row, in list order, gets the
            // next number after MaxOrder. For example, with row 2 already at order 1, rows 1 and 3
            // become 2 and 3.
            for (int i = 0; i < Items_Lock.Count; i++)
            {
                if (!Items_Lock[i].IsSelect)
                {
                    Items_Lock[i].Order_Index = ++MaxOrder;
                    Items_Lock[i].IsSelect = true;
                    Items_Lock[i].RefreshLockInfo();
                }
            }
        }


        #region 加载保存
        private void LoadAiInfo()
        {
            // Falls back to a fresh default settings object when nothing has been saved under this
            // key, giving toggles off, targets of 100 and 11 empty lock entries.
            Sss_AI_Info = prefsComponent.Load<Fish_Sss_AI_Info>("Fish_Sss_AI_Info", new Fish_Sss_AI_Info());

            isOpenCount = Sss_AI_Info.fishInfo.IsOpenCount;
            isOpenBigWin = Sss_AI_Info.fishInfo.IsOpenBigWin;
            isOpenWin = Sss_AI_Info.fishInfo.IsOpenWin;
            isOpenLose = Sss_AI_Info.fishInfo.IsOpenLose;
            isOpenLock = Sss_AI_Info.fishInfo.isOpenLock;

            TurnCount_Target = Sss_AI_Info.fishInfo.TurnCount_Target;
            Rate_Target = Sss_AI_Info.fishInfo.Rate_Target;

            // MaxOrder is kept on the outer settings object, not on fishInfo, and SaveAiInfo
            // writes it back to the same place.
            MaxOrder = Sss_AI_Info.MaxOrder;
        }

        #endregion

        #region 绑定事件以及方法
        private void BindEvent()
        {
            // Each click handler is wired once here, so BindEvent must not be called again on the
            // same view or the handlers would run twice per event.
            fish_AI.Btn_Start.onClick.Add(OnClickStartButton);
            fish_AI.Btn_Cancle.onClick.Add(OnClickCancelButton);

            fish_AI.Btn_All.self.onClick.Add(OnClickAllSelect);
            fish_AI.Btn_CancelAll.self.onClick.Add(OnClickCancelAll);

            fish_AI.BulletCount_Frame.Btn_Add.onClick.Add(OnClickAddTimesButton);
            fish_AI.BulletCount_Frame.Btn_Reduce.onClick.Add(OnClickReduceTimesButton);

            fish_AI.BigWin_Frame.Btn_Add.onClick.Add(OnClickAddRateButton);
            fish_AI.BigWin_Frame.Btn_Reduce.onClick.Add(OnClickReduceRateButton);

            fish_AI.Win_Frame.Btn_Add.onClick.Add(OnClickAddWinButton);
            fish_AI.Win_Frame.Btn_Reduce.onClick.Add(OnClickReduceWinButton);

            fish_AI.Lose_Frame.Btn_Add.onClick.Add(OnClickAddLoseButton);
            fish_AI.Lose_Frame.Btn_Reduce.onClick.Add(OnClickReduceLoseButton);

            // Focus-out handlers validate and clamp the typed value; the onChanged handlers below
            // only reformat digits with commas while typing.
            fish_AI.BulletCount_Frame.content.onFocusOut.Add(OnSureChangeCount);
            fish_AI.BigWin_Frame.content.onFocusOut.Add(OnSureChangeBigWin);
            fish_AI.Win_Frame.content.onFocusOut.Add(OnSureChangeWin);
            fish_AI.Lose_Frame.content.onFocusOut.Add(OnSureChangeLose);

            fish_AI.Lose_Frame.content.onChanged.Add(OnChangeLose);
            fish_AI.Win_Frame.content.onChanged.Add(OnChangeWin);
            fish_AI.BigWin_Frame.content.onChanged.Add(OnChangeRate);
            fish_AI.BulletCount_Frame.content.onChanged.Add(OnChangeTimes);
        }

        /// <summary>
        /// 开始Ai
        /// </summary>
        public void OnClickStartButton()
        {
            // Toggles and targets are pushed under the same four keys before StartAi, so the AI
            // starts with the current window values.
            Ai_Component.SetOpenState("TurnCount", isOpenCount);
            Ai_Component.SetOpenState("BigWin", isOpenBigWin);
            Ai_Component.SetOpenState("Win", isOpenWin);
            Ai_Component.SetOpenState("Lose", isOpenLose);

            Ai_Component.SetTarget("TurnCount", TurnCount_Target);
            Ai_Component.SetTarget("BigWin", Rate_Target);
            Ai_Component.SetTarget("Win", Win_Target);
            Ai_Component.SetTarget("Lose", Lose_Target);

            Ai_Component.StartAi();

            // Saving after starting means the persisted settings, including each row's lock info
            // and MaxOrder, match what the AI was just started with.
            SaveAiInfo();

            // Locking runs only when its toggle is on and at least one fish row is selected;
            // otherwise no token source is created for this run.
            if (isOpenLock && HaveSelectFish())
            {
                StartLock();
            }

            // Auto-fire starts on every start click, whether or not locking started.
            StartAuto();

            Hide();
        }



        /// <summary>
        /// 是否选中鱼
        /// </summary>
        private bool HaveSelectFish()
        {
            // Scans every row and reports true if any one of them is selected; with no rows it
            // returns false.
            bool isSelect = false;

            for (int i = 0; i < Items_Lock.Count; i++)
            {
                if (Items_Lock[i].IsSelect)
                {
                    isSelect = true;
                }
            }

            return isSelect;
        }

        private void SaveAiInfo()
        {
            Sss_AI_Info.fishInfo.IsOpenCount = isOpenCount;
            Sss_AI_Info.fishInfo.IsOpenBigWin = isOpenBigWin;
            Sss_AI_Info.fishInfo.IsOpenWin = isOpenWin;
            Sss_AI_Info.fishInfo.IsOpenLose = isOpenLose;
            Sss_AI_Info.fishInfo.isOpenLock = isOpenLock;

            Sss_AI_Info.fishInfo.TurnCount_Target = TurnCount_Target;
            Sss_AI_Info.fishInfo.Rate_Target = Rate_Target;

            Sss_AI_Info.MaxOrder = MaxOrder;

            // Copies each row's lock info back into the saved array by matching index, relying on
            // the same row-to-entry pairing set up in SetLockInfo.
            for (int i = 0; i < Items_Lock.Count; i++)
            {
                Sss_AI_Info.fishInfo.Lock_Info[i] = Items_Lock[i].LockInfo;
            }

            prefsComponent.Save("Fish_Sss_AI_Info", Sss_AI_Info);
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        public void OnClickCancelButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            Hide();
        }

        /// <summary>
        /// 增加子弹数量限制
        /// </summary>
        public void OnClickAddTimesButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenCount = true;

            // Bullet limit moves in steps of 100 inside the config bounds (100 to 10,000 by
            // default) and snaps to the bound when less than a step remains. For example, 9,950
            // goes to 10,000, and a further click only shows the upper-limit tip. Every click also
            // switches the limit on.
            if (TurnCount_Target < Ai_Config.Times_Upper_Limit)
            {
                if (Ai_Config.Times_Upper_Limit - TurnCount_Target < 100)
                {
                    TurnCount_Target = Ai_Config.Times_Upper_Limit;
                    return;
                }

                TurnCount_Target += 100;
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 减少子弹数量限制
        /// </summary>
        public void OnClickReduceTimesButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenCount = true;

            // For example, 150 reduces to the lower bound of 100 because only 50 remains, and at
            // 100 a click shows the lower-limit tip.
            if (TurnCount_Target > Ai_Config.Times_Lower_Limit)
            {
                if (TurnCount_Target - Ai_Config.Times_Lower_Limit < 100)
                {
                    TurnCount_Target = Ai_Config.Times_Lower_Limit;
                    return;
                }

                TurnCount_Target -= 100;
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }

        /// <summary>
        /// 增加鱼赢倍率限制
        /// </summary>
        public void OnClickAddRateButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenBigWin = true;

            // Rate moves in steps of 10 between 50 and 1,000 by default, snapping to the bound
            // when closer than one step, for example 995 to 1,000.
            if (Rate_Target < Ai_Config.Rate_Upper_Limit)
            {
                if (Ai_Config.Rate_Upper_Limit - Rate_Target < 10)
                {
                    Rate_Target = Ai_Config.Rate_Upper_Limit;
                    return;
                }

                Rate_Target += 10;
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 减少鱼赢倍率限制
        /// </summary>
        public void OnClickReduceRateButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenBigWin = true;

            if (Rate_Target > Ai_Config.Rate_Lower_Limit)
            {
                if (Rate_Target - Ai_Config.Rate_Lower_Limit < 10)
                {
                    Rate_Target = Ai_Config.Rate_Lower_Limit;
                    return;
                }

                Rate_Target -= 10;
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }

        /// <summary>
        /// 增加输分限制
        /// </summary>
        public void OnClickAddLoseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenLose = true;

            // The lose target is capped by the player's current gold, and each step is 10 percent
            // of that gold. For example, with 10,000 gold, 5,000 becomes 6,000, and 9,500 snaps to
            // 10,000 because less than 1,000 remains.
            if (Lose_Target < PlayerGold)
            {
                if (PlayerGold - Lose_Target < PlayerGold * 0.1f)
                {
                    Lose_Target = PlayerGold;
                    return;
                }

                Lose_Target += Convert.ToInt64(PlayerGold * 0.1f);
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 减少输分限制
        /// </summary>
        public void OnClickReduceLoseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenLose = true;

            // The floor is the configured minimum (0 by default); with 10,000 gold a target of 600
            // snaps to 0 because it is under one 1,000 step from the floor.
            if (Lose_Target > Ai_Config.LoseGold_Lower_Limit)
            {
                if (Lose_Target - Ai_Config.LoseGold_Lower_Limit < PlayerGold * 0.1f)
                {
                    Lose_Target = Ai_Config.LoseGold_Lower_Limit;
                    return;
                }

                Lose_Target -= Convert.ToInt64(PlayerGold * 0.1f);
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }

        /// <summary>
        /// 增加赢分限制
        /// </summary>
        public void OnClickAddWinButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenWin = true;

            // The win target moves in 10 percent-of-gold steps up to the configured maximum; with
            // 10,000 gold, 15,000 becomes 16,000.
            if (Win_Target < Ai_Config.WinGold_Upper_Limit)
            {
                if (Ai_Config.WinGold_Upper_Limit - Win_Target < PlayerGold * 0.1f)
                {
                    Win_Target = Ai_Config.WinGold_Upper_Limit;
                    return;
                }

                Win_Target += Convert.ToInt64(PlayerGold * 0.1f);
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 减少赢分限制
        /// </summary>
        public void OnClickReduceWinButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            isOpenWin = true;

            // The win target cannot go below current gold. For example, with 10,000 gold, 10,500
            // snaps to 10,000, since it is less than one 1,000 step away.
            if (Win_Target > PlayerGold)
            {
                if (Win_Target - PlayerGold < PlayerGold * 0.1f)
                {
                    Win_Target = PlayerGold;
                    return;
                }

                Win_Target -= Convert.ToInt64(PlayerGold * 0.1f);
                return;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }

        /// <summary>
        /// Only plays the click sound; BindEvent does not wire it to any widget.
        /// </summary>
        public void OnChangeChangeYaFenTimes(EventContext context)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
        }

        public void OnSureChangeCount()
        {
            // Commas from the display format are removed so the digit-only pattern can match the
            // number.
            string str = fish_AI.BulletCount_Frame.content.text.Replace(",", "");

            // Empty or non-numeric input is rejected, and the field is restored to the last saved
            // bullet target rather than to the current one.
            if (!regexInput.Match(str).Success || string.IsNullOrWhiteSpace(str))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                TurnCount_Target = Sss_AI_Info.fishInfo.TurnCount_Target;
                return;
            }

            isOpenCount = true;

            // The value is known to be at most 17 digits here, so the conversion fits in a long;
            // it is then clamped into the configured bounds with a tip on either side.
            long input = Convert.ToInt64(str);
            if (input > Ai_Config.Times_Upper_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                TurnCount_Target = Ai_Config.Times_Upper_Limit;
                return;
            }

            if (input < Ai_Config.Times_Lower_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                TurnCount_Target = Ai_Config.Times_Lower_Limit;
                return;
            }

            TurnCount_Target = input;
        }

        public void OnSureChangeBigWin()
        {
            string str = fish_AI.BigWin_Frame.content.text.Replace(",", "");

            if (!regexInput.Match(str).Success || string.IsNullOrWhiteSpace(str))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                Rate_Target = Sss_AI_Info.fishInfo.Rate_Target;
                return;
            }

            isOpenBigWin = true;

            long input = Convert.ToInt64(str);
            if (input > Ai_Config.Rate_Upper_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                Rate_Target = Ai_Config.Rate_Upper_Limit;
                return;
            }

            if (input < Ai_Config.Rate_Lower_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                Rate_Target = Ai_Config.Rate_Lower_Limit;
                return;
            }

            Rate_Target = input;
        }

        public void OnSureChangeWin()
        {
            string str = fish_AI.Win_Frame.content.text.Replace(",", "");

            if (!regexInput.Match(str).Success || string.IsNullOrWhiteSpace(str))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                // For bad win input, the fallback is the gold-based default of 1.5 times current
                // gold, not a saved value.
                Win_Target = Convert.ToInt64(PlayerGold * 1.5f);

                return;
            }

            isOpenWin = true;

            long input = Convert.ToInt64(str);
            if (input > Ai_Config.WinGold_Upper_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                Win_Target = Ai_Config.WinGold_Upper_Limit;
                return;
            }

            // Valid win input is clamped between current gold and the configured maximum. For
            // example, with 10,000 gold, typing 8,000 becomes 10,000 with the lower-limit tip.
            if (input < PlayerGold)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                Win_Target = PlayerGold;
                return;
            }

            Win_Target = input;
        }

        public void OnSureChangeLose()
        {
            string str = fish_AI.Lose_Frame.content.text.Replace(",", "");

            if (!regexInput.Match(str).Success || string.IsNullOrWhiteSpace(str))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                // For bad lose input, the fallback is half of current gold, matching the default
                // set in Init.
                Lose_Target = Convert.ToInt64(PlayerGold * 0.5f);
                return;
            }

            isOpenLose = true;

            long input = Convert.ToInt64(str);
            // Valid lose input is clamped between the configured minimum and current gold.
            if (input > PlayerGold)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                Lose_Target = PlayerGold;
                return;
            }

            if (input < Ai_Config.LoseGold_Lower_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                Lose_Target = Ai_Config.LoseGold_Lower_Limit;
                return;
            }

            Lose_Target = input;
        }

        private void OnChangeLose()
        {
            string str = fish_AI.Lose_Frame.content.text.Replace(",", "");

            // Reformats the field as the user types so digits are grouped, for example 1234567
            // shows as 1,234,567; invalid or empty text is left unchanged for the focus-out check
            // to handle.
            if (!string.IsNullOrWhiteSpace(str) && regexInput.Match(str).Success)
            {
                long input = Convert.ToInt64(str);
                fish_AI.Lose_Frame.content.text = GoldHelper.ToCommasNumber(input);
            }
        }

        private void OnChangeWin()
        {
            string str = fish_AI.Win_Frame.content.text.Replace(",", "");

            if (!string.IsNullOrWhiteSpace(str) && regexInput.Match(str).Success)
            {
                long input = Convert.ToInt64(str);
                fish_AI.Win_Frame.content.text = GoldHelper.ToCommasNumber(input);
            }
        }

        private void OnChangeRate()
        {
            string str = fish_AI.BigWin_Frame.content.text.Replace(",", "");

            if (!string.IsNullOrWhiteSpace(str) && regexInput.Match(str).Success)
            {
                long input = Convert.ToInt64(str);
                fish_AI.BigWin_Frame.content.text = GoldHelper.ToCommasNumber(input);
            }
        }

        private void OnChangeTimes()
        {
            string str = fish_AI.BulletCount_Frame.content.text.Replace(",", "");

            if (!string.IsNullOrWhiteSpace(str) && regexInput.Match(str).Success)
            {
                long input = Convert.ToInt64(str);
                fish_AI.BulletCount_Frame.content.text = GoldHelper.ToCommasNumber(input);
            }
        }
        #endregion

        #region 创建页面
        private void CreateView()
        {
            var component = Game.Scene.GetComponent<FUIComponent>();
            // The view instance is registered with the shared UI component and becomes this
            // window's content through the added window component.
            fish_AI = FUIFish_AI.CreateInstance();
            fish_AI.Name = "Fish_AI";
            fish_AI.MakeFullScreenAndCenter();
            Window = fish_AI.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            component.Add(fish_AI, false);
        }

        #endregion

        #region 自动锁定击杀
        /// <summary>
        /// 开始锁定
        /// </summary>
        public void StartLock()
        {
            // The lock list must be filled before the coroutine starts, since it receives the list
            // and count directly.
            CalculateLockFish();
            tokenSource = new CancellationTokenSource();
            // The coroutine is started without awaiting; it stops through the token, which StopAi
            // and Dispose cancel.
            Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().StartLockFishAi(LockFishList, LockFishCount, tokenSource.Token).Coroutine();
        }

        /// <summary>
        /// 开始自动
        /// </summary>
        public void StartAuto()
        {
            Game.Scene.GetComponent<PlayerComponent>().Self.SetAutoFireForAi(true);
            // The second call passes true for no limit when the bullet-count limit is off,
            // together with the limit narrowed to int. Bounds clamping keeps that value at 10,000
            // or below.
            Game.Scene.GetComponent<PlayerComponent>().Self.SetAutoFireForAi(!isOpenCount, (int)TurnCount_Target);
        }

        /// <summary>
        /// 计算锁定数组
        /// </summary>
        public void CalculateLockFish()
        {
            // Overwrites the leading slots by each selected row's order. Order n lands in slot
            // n-1, so selected rows need orders from 1 to 30. For example, rows with orders 2 and
            // 1 fill slots 1 and 0, and the count becomes 2.
            LockFishCount = 0;

            for (int i = 0; i < Items_Lock.Count; i++)
            {
                if (Items_Lock[i].IsSelect)
                {
                    LockFishCount++;
                    LockFishList[Items_Lock[i].Order_Index - 1].fishId = Items_Lock[i].FishId;
                    LockFishList[Items_Lock[i].Order_Index - 1].fishArrayType = Items_Lock[i].fishArrayType;
                }
            }
        }

        public void StopAi()
        {
            Ai_Component.StopAi();
            // Cancels only the most recent lock run, if any has been started.
            tokenSource?.Cancel();
            Game.Scene.GetComponent<PlayerComponent>().Self.CannonShow.GetComponent<UserSkillComponent>().StopAi();
        }


        public override void Dispose()
        {
            // Guards against a second dispose, which would otherwise cancel and clear state a
            // second time.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();

            // The lock list is cleared and dropped, and the token cancelled, so a running lock
            // coroutine ends when the window is destroyed.
            LockFishList?.Clear();
            LockFishList = null;

            tokenSource?.Cancel();
            tokenSource = null;
        }
        #endregion
    }

    /// <summary>
    /// Bounds used by the plus and minus buttons and the focus-out checks. Bullet count and rate
    /// have both bounds here. Lose gold has only a floor and win gold only a ceiling, because the
    /// other side of each is the player's current gold.
    /// </summary>
    public class Fish_AI_Config
    {
        public int Times_Upper_Limit { get; set; }
        public int Times_Lower_Limit { get; set; }
        public int Rate_Upper_Limit { get; set; }
        public int Rate_Lower_Limit { get; set; }

        public long LoseGold_Lower_Limit { get; set; }
        public long WinGold_Upper_Limit { get; set; }

        public Fish_AI_Config()
        {
            Times_Upper_Limit = 10000;
            Times_Lower_Limit = 100;
            Rate_Upper_Limit = 1000;
            Rate_Lower_Limit = 50;
            LoseGold_Lower_Limit = 0;
            WinGold_Upper_Limit = 1000000000000;
        }
    }

    /// <summary>
    /// Persisted shape of the window settings: the five toggles, the bullet and rate targets, and
    /// one lock entry per fish row. Win and lose targets are not stored because they are rebuilt
    /// from gold each time.
    /// </summary>
    public class Fish_AI_Info
    {
        public bool IsOpenCount { get; set; }
        public bool IsOpenBigWin { get; set; }
        public bool IsOpenWin { get; set; }
        public bool IsOpenLose { get; set; }
        public bool isOpenLock { get; set; }

        public long TurnCount_Target { get; set; }
        public long Rate_Target { get; set; }

        public Fish_Lock_Info[] Lock_Info { get; set; }

        public int MaxOrder { get; set; }
    }

    public class Fish_Bncf_AI_Info
    {
        /// <summary>
        /// Default settings with every toggle off, targets of 100 and six empty lock entries; here
        /// the lock order maximum lives on fishInfo.
        /// </summary>
        public Fish_AI_Info fishInfo;
        public Fish_Bncf_AI_Info()
        {
            fishInfo = new Fish_AI_Info();

            fishInfo.IsOpenCount = false;
            fishInfo.IsOpenBigWin = false;
            fishInfo.IsOpenWin = false;
            fishInfo.IsOpenLose = false;
            fishInfo.isOpenLock = false;

            fishInfo.TurnCount_Target = 100;
            fishInfo.Rate_Target = 100;

            fishInfo.Lock_Info = new Fish_Lock_Info[6];
            fishInfo.MaxOrder = 0;

            for (int i = 0; i < 6; i++)
            {
                fishInfo.Lock_Info[i] = new Fish_Lock_Info();
            }
        }
    }

    public class Fish_Sss_AI_Info
    {
        /// <summary>
        /// Default settings used by this window: toggles off, targets of 100, eleven empty lock
        /// entries and an outer MaxOrder of 0.
        /// </summary>
        public Fish_AI_Info fishInfo;

        /// <summary>
        /// The lock order maximum saved and restored by this component is this outer one, not
        /// fishInfo.MaxOrder.
        /// </summary>
        public int MaxOrder { get; set; }

        public Fish_Sss_AI_Info()
        {
            fishInfo = new Fish_AI_Info();

            fishInfo.IsOpenCount = false;
            fishInfo.IsOpenBigWin = false;
            fishInfo.IsOpenWin = false;
            fishInfo.IsOpenLose = false;
            fishInfo.isOpenLock = false;

            fishInfo.TurnCount_Target = 100;
            fishInfo.Rate_Target = 100;

            fishInfo.Lock_Info = new Fish_Lock_Info[11];

            MaxOrder = 0;
            for (int i = 0; i < 11; i++)
            {
                fishInfo.Lock_Info[i] = new Fish_Lock_Info();
            }
        }
    }

    public class Fish_Lw_AI_Info
    {
        /// <summary>
        /// Same defaults as the Sss settings, with eleven lock entries and an outer MaxOrder.
        /// </summary>
        public Fish_AI_Info fishInfo;

        public int MaxOrder { get; set; }

        public Fish_Lw_AI_Info()
        {
            fishInfo = new Fish_AI_Info();

            fishInfo.IsOpenCount = false;
            fishInfo.IsOpenBigWin = false;
            fishInfo.IsOpenWin = false;
            fishInfo.IsOpenLose = false;
            fishInfo.isOpenLock = false;

            fishInfo.TurnCount_Target = 100;
            fishInfo.Rate_Target = 100;

            fishInfo.Lock_Info = new Fish_Lock_Info[11];

            MaxOrder = 0;
            for (int i = 0; i < 11; i++)
            {
                fishInfo.Lock_Info[i] = new Fish_Lock_Info();
            }
        }
    }

    /// <summary>
    /// Framework hook that runs when a FUIFish_BigWinComponent is awoken by the object system.
    /// </summary>
    [ObjectSystem]
    public class FUIFish_BigWinComponentAwakeSystem : AwakeSystem<FUIFish_BigWinComponent>
    {
        public override void Awake(FUIFish_BigWinComponent self)
        {
            // Forwards to the component's own Awake, which does the setup work.
            self.Awake();
        }
    }
}
