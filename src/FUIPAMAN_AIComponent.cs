/*
 * Drives the settings panel for an automatic-play mode. It has four on/off checks (turn count,
 * big-win rate, win amount, loss amount), their target values and a count picked from a list.
 * Awake wires the panel and fetches the AiComponent with the player's gold, then Init loads saved
 * settings from player prefs and derives the win and loss targets from that gold. Add/reduce
 * buttons and text boxes move a target within bounds taken from PAMAN_AI_Config or from the
 * player's gold, and a button press or a valid confirmed entry ticks that target's check on. The
 * start button copies the four flags and four targets into AiComponent, starts it, hands off to
 * the main component and saves the settings back to prefs.
 */
using ETModel;
using FairyGUI;
using System;
using System.Text.RegularExpressions;

namespace ETHotfix
{
    /// <summary>
    /// Bounds used by the add/reduce buttons and text boxes. The win target's lower bound and the
    /// loss target's upper bound are not held here; they come from the player's current gold.
    /// </summary>
    public class PAMAN_AI_Config
    {
        /// <summary>
        /// 局数可选设置上限
        /// </summary>
        public int Times_Upper_Limit { get; set; }

        /// <summary>
        /// 局数可选设置下限
        /// </summary>
        public int Times_Lower_Limit { get; set; }

        /// <summary>
        /// 倍率可以设置的上限
        /// </summary>
        public int Rate_Upper_Limit { get; set; }

        /// <summary>
        /// 倍率可以设置的下限
        /// </summary>
        public int Rate_Lower_Limit { get; set; }

        /// <summary>
        /// 当前损失设置下限
        /// </summary>
        public long LoseGold_Lower_Limit { get; set; }

        /// <summary>
        /// 当前盈利设置上限
        /// </summary>
        public long WinGold_Upper_Limit { get; set; }

        /// <summary>
        /// Turn count and rate may range from 10 to 10000. Loss targets go no lower than 0 and win
        /// targets no higher than 1000000000000.
        /// </summary>
        public PAMAN_AI_Config()
        {
            Times_Upper_Limit = 10000;
            Times_Lower_Limit = 10;
            Rate_Upper_Limit = 10000;
            Rate_Lower_Limit = 10;
            LoseGold_Lower_Limit = 0;
            WinGold_Upper_Limit = 1000000000000;
        }
    }

    /// <summary>
    /// Settings stored under the prefs key "PAMAN_AI_Info". Only the four flags, the turn and rate
    /// targets and YaFenTimes are kept, because Init rebuilds the win and loss targets from gold
    /// each time.
    /// </summary>
    public class PAMAN_AI_Info
    {
        /// <summary>
        /// 是否开启局数AI
        /// </summary>
        public bool IsOpenTurnCount;

        /// <summary>
        /// 是否开启单局获得大赢AI
        /// </summary>
        public bool IsOpenRate;

        /// <summary>
        /// 是否开启当前盈利AI
        /// </summary>
        public bool IsOpenWin;

        /// <summary>
        /// 是否开启当前损失AI
        /// </summary>
        public bool IsOpenLose;

        /// <summary>
        /// 压分次数
        /// </summary>
        public int YaFenTimes;

        /// <summary>
        /// 极限局数
        /// </summary>
        public long TurnCount_Target;

        /// <summary>
        /// 单局大赢倍率设置
        /// </summary>
        public long Rate_Target;

        /// <summary>
        /// Values passed as the load default: all checks off, YaFenTimes 4 (list index 3), a turn
        /// target of 50 and a rate of 100.
        /// </summary>
        public PAMAN_AI_Info()
        {
            IsOpenTurnCount = false;
            IsOpenRate = false;
            IsOpenWin = false;
            IsOpenLose = false;

            YaFenTimes = 4;

            TurnCount_Target = 50;
            Rate_Target = 100;
        }
    }

    /// <summary>
    /// Awake must run before any other member is used, because every property reads or writes the
    /// FUIPAMAN_AI view it stores.
    /// </summary>
    public class FUIPAMAN_AIComponent : Component
    {
        public FUIPAMAN_MainComponent MainComponent;
        private FUIPAMAN_AI fuiPAMAN_Ai;
        private AiComponent Ai_Component;
        private PlayerPrefsComponent prefsComponent;
        /// <summary>
        /// Matches 0 to 17 digits only, and 17 digits stay inside the long range, so
        /// Convert.ToInt64 after a match cannot overflow. The empty string also matches, so callers
        /// check for blank text separately.
        /// </summary>
        private Regex regexInput;
        /// <summary>
        /// Backing stores for Win_Target and Lose_Target. Unlike the turn and rate targets, these
        /// are not parsed back from the text, so text typed into those boxes takes effect only once
        /// the focus-out handler writes it here.
        /// </summary>
        private long win_target;
        private long lose_target;

        /// <summary>
        /// Ai数据记录
        /// </summary>
        private PAMAN_AI_Info AI_Info { get; set; }

        /// <summary>
        /// 是否选中 局数AI
        /// </summary>
        public bool isOpenTurnCount
        {
            get { return fuiPAMAN_Ai.Btn_Times_Select.selected; }
            set { fuiPAMAN_Ai.Btn_Times_Select.selected = value; }
        }

        /// <summary>
        /// 是否选中 单局大赢倍率 AI
        /// </summary>
        public bool isOpenRate
        {
            get { return fuiPAMAN_Ai.Btn_Rate_Select.selected; }
            set { fuiPAMAN_Ai.Btn_Rate_Select.selected = value; }
        }

        /// <summary>
        /// 是否选中当前盈利AI
        /// </summary>
        public bool isOpenWin
        {
            get { return fuiPAMAN_Ai.Btn_Win_Select.selected; }
            set { fuiPAMAN_Ai.Btn_Win_Select.selected = value; }
        }

        /// <summary>
        /// 是否开启当前损失AI
        /// </summary>
        public bool isOpenLose
        {
            get { return fuiPAMAN_Ai.Btn_Lose_Select.selected; }
            set { fuiPAMAN_Ai.Btn_Lose_Select.selected = value; }
        }

        /// <summary>
        /// 局数设置
        /// </summary>
        public long TurnCount_Target
        {
            // The text box is the only store for this value. The getter parses the displayed,
            // comma-formatted text on each read, so whatever is shown is what Start and SaveAiInfo
            // read.
            get { return GoldHelper.ConvertToNum(fuiPAMAN_Ai.Times_Frame.content.text); }
            set { fuiPAMAN_Ai.Times_Frame.content.text = GoldHelper.ToCommasNumber(value); }
        }

        /// <summary>
        /// 单局大赢倍率设置
        /// </summary>
        public long Rate_Target
        {
            get { return GoldHelper.ConvertToNum(fuiPAMAN_Ai.Rate_Frame.content.text); }
            set { fuiPAMAN_Ai.Rate_Frame.content.text = GoldHelper.ToCommasNumber(value); }
        }

        /// <summary>
        /// 当前盈利设置
        /// </summary>
        public long Win_Target
        {
            get { return win_target; }
            set { win_target = value; fuiPAMAN_Ai.Win_Frame.content.text = GoldHelper.ToCommasNumber(value); }
        }

        /// <summary>
        /// 当前损失设置
        /// </summary>
        public long Lose_Target
        {
            get { return lose_target; }
            set { lose_target = value; fuiPAMAN_Ai.Lose_Frame.content.text = GoldHelper.ToCommasNumber(value); }
        }
        /// <summary>
        /// 当前玩家身上拥有的金币数量
        /// </summary>
        public long PlayerGold { get { return Ai_Component.gold; } }

        /// <summary>
        /// 压分次数，对应列表下标+1
        /// </summary>
        public int YaFenTimes
        {
            // Maps a 1-based count to a 0-based list index; for example, YaFenTimes 4 selects the
            // item at index 3.
            get { return fuiPAMAN_Ai.YaFenTime_List.selectedIndex + 1; }
            set { fuiPAMAN_Ai.YaFenTime_List.selectedIndex = value - 1; }
        }

        /// <summary>
        /// 设置Ai参数上下限
        /// </summary>
        public PAMAN_AI_Config Ai_Config;

        /// <summary>
        /// Order matters here. Ai_Component must be fetched and given the user's gold before Init,
        /// because Init derives the win and loss targets from PlayerGold. Ai_Config must exist
        /// before BindEvent hooks up handlers that read it.
        /// </summary>
        public void Awake(FUIPAMAN_MainComponent main, FUIPAMAN_AI paman_ai)
        {
            prefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            regexInput = new Regex("^[0-9]{0,17}$");

            MainComponent = main;
            fuiPAMAN_Ai = paman_ai;
            Ai_Component = main.FuiPAMAN_Main.GetComponent<AiComponent>();
            Ai_Component.UpdateGold(UserInfoComponent.Instance.UserInfo.NGold);
            Ai_Config = new PAMAN_AI_Config();
            Init();
            BindEvent();
        }
        
        /// <summary>
        /// Reloads the saved settings and rederives the win and loss targets from the gold held
        /// now, so those two are never restored from prefs.
        /// </summary>
        public void Init()
        {
            LoadAiInfo();

            // With 1000 gold the win target starts at 1500 and the loss target at 500. The product
            // is a float, and Convert.ToInt64 rounds to nearest with ties to even, so 3 gold gives
            // 4.5, which becomes 4.
            Win_Target = Convert.ToInt64(PlayerGold * 1.5f);
            Lose_Target = Convert.ToInt64(PlayerGold * 0.5f);
        }

        private void LoadAiInfo()
        {
            // A fresh PAMAN_AI_Info is passed as the default for the load. The result is kept in
            // AI_Info so bad text input can fall back to its turn and rate targets, and so
            // SaveAiInfo can update it.
            AI_Info = prefsComponent.Load("PAMAN_AI_Info", new PAMAN_AI_Info());
            isOpenTurnCount = AI_Info.IsOpenTurnCount;
            isOpenRate = AI_Info.IsOpenRate;
            isOpenWin = AI_Info.IsOpenWin;
            isOpenLose = AI_Info.IsOpenLose;
            TurnCount_Target = AI_Info.TurnCount_Target;
            Rate_Target = AI_Info.Rate_Target;
            YaFenTimes = AI_Info.YaFenTimes;
        }

        /// <summary>
        /// 绑定所有事件
        /// </summary>
        private void BindEvent()
        {
            fuiPAMAN_Ai.Btn_Start.onClick.Add(OnClickStartButton);
            fuiPAMAN_Ai.Btn_Cancel.onClick.Add(OnClickCancelButton);

            fuiPAMAN_Ai.Times_Frame.Btn_Add.onClick.Add(OnClickAddTimesButton);
            fuiPAMAN_Ai.Times_Frame.Btn_Reduce.onClick.Add(OnClickReduceTimesButton);
            fuiPAMAN_Ai.Rate_Frame.Btn_Add.onClick.Add(OnClickAddRateButton);
            fuiPAMAN_Ai.Rate_Frame.Btn_Reduce.onClick.Add(OnClickReduceRateButton);
            fuiPAMAN_Ai.Win_Frame.Btn_Add.onClick.Add(OnClickAddWinButton);
            fuiPAMAN_Ai.Win_Frame.Btn_Reduce.onClick.Add(OnClickReduceWinButton);
            fuiPAMAN_Ai.Lose_Frame.Btn_Add.onClick.Add(OnClickAddLoseButton);
            fuiPAMAN_Ai.Lose_Frame.Btn_Reduce.onClick.Add(OnClickReduceLoseButton);

            fuiPAMAN_Ai.YaFenTime_List.onClickItem.Add(OnChangeChangeYaFenTimes);

            // Focus-out handlers validate and clamp a finished entry, while the onChanged handlers
            // below only reinsert commas during typing.
            fuiPAMAN_Ai.Times_Frame.content.onFocusOut.Add(OnSureChangeTurnCount);
            fuiPAMAN_Ai.Rate_Frame.content.onFocusOut.Add(OnSureChangeRate);
            fuiPAMAN_Ai.Win_Frame.content.onFocusOut.Add(OnSureChangeWin);
            fuiPAMAN_Ai.Lose_Frame.content.onFocusOut.Add(OnSureChangeLose);

            fuiPAMAN_Ai.Lose_Frame.content.onChanged.Add(OnChangeLose);
            fuiPAMAN_Ai.Win_Frame.content.onChanged.Add(OnChangeWin);
            fuiPAMAN_Ai.Rate_Frame.content.onChanged.Add(OnChangeRate);
            fuiPAMAN_Ai.Times_Frame.content.onChanged.Add(OnChangeTimes);
        }

        /// <summary>
        /// 开始AI按钮
        /// </summary>
        public void OnClickStartButton()
        {
            // Each flag and its target share a key string (TurnCount, BigWin, Win, Lose). All
            // eight values are set before StartAi is called. YaFenTimes is not passed to
            // AiComponent; it is only saved.
            Ai_Component.SetOpenState("TurnCount", isOpenTurnCount);
            Ai_Component.SetOpenState("BigWin", isOpenRate);
            Ai_Component.SetOpenState("Win", isOpenWin);
            Ai_Component.SetOpenState("Lose", isOpenLose);
            Ai_Component.SetTarget("TurnCount", TurnCount_Target);
            Ai_Component.SetTarget("BigWin", Rate_Target);
            Ai_Component.SetTarget("Win", Win_Target);
            Ai_Component.SetTarget("Lose", Lose_Target);
            Ai_Component.StartAi();
            MainComponent.BeginAI(!isOpenTurnCount, (int)TurnCount_Target); //局数AI开启，不开始游戏
            MainComponent.SetAiState(false);
            // Saving after the start keeps the chosen flags, turn and rate targets and YaFenTimes
            // for the next LoadAiInfo.
            SaveAiInfo();
        }

        private void SaveAiInfo()
        {
            AI_Info.IsOpenTurnCount = isOpenTurnCount;
            AI_Info.IsOpenRate = isOpenRate;
            AI_Info.IsOpenWin = isOpenWin;
            AI_Info.IsOpenLose = isOpenLose;
            AI_Info.TurnCount_Target = TurnCount_Target;
            AI_Info.Rate_Target = Rate_Target;
            AI_Info.YaFenTimes = YaFenTimes;
            prefsComponent.Save("PAMAN_AI_Info", AI_Info);
        }

        /// <summary>
        /// 取消AI按钮
        /// </summary>
        public void OnClickCancelButton()
        {
            // Leaves without pushing anything to AiComponent or saving, so edits made since the
            // last start are not persisted.
            MusicSoundComponent.Instance.PlayButtonClickSound();
            MainComponent.SetAiState(false);
        }

        #region 局数大赢倍率盈利损失选择增加减少
        /// <summary>
        /// 局数AI数值增加按钮
        /// </summary>
        public void OnClickAddTimesButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Either step button also ticks the turn-count check on, even when the value is
            // already at a bound.
            isOpenTurnCount = true;
            if (TurnCount_Target < Ai_Config.Times_Upper_Limit)
            {
                // Steps by 10, but snaps to the upper limit when less than one step remains; for
                // example, 9995 becomes 10000 rather than 10005. At 10000 only the tip is shown.
                if (Ai_Config.Times_Upper_Limit - TurnCount_Target < 10)
                {
                    TurnCount_Target = Ai_Config.Times_Upper_Limit;
                    return;
                }

                TurnCount_Target += 10;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 局数AI数值减少按钮
        /// </summary>
        public void OnClickReduceTimesButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isOpenTurnCount = true;
            if (TurnCount_Target > Ai_Config.Times_Lower_Limit)
            {
                // Mirror of the add case: 15 snaps down to 10, 50 goes to 40, and at 10 or below
                // only the lower-limit tip shows.
                if (TurnCount_Target - Ai_Config.Times_Lower_Limit < 10)
                {
                    TurnCount_Target = Ai_Config.Times_Lower_Limit;
                    return;
                }

                TurnCount_Target -= 10;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }

        /// <summary>
        /// 大赢倍率AI数值增加按钮
        /// </summary>
        public void OnClickAddRateButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isOpenRate = true;
            if (Rate_Target < Ai_Config.Rate_Upper_Limit)
            {
                // Uses the same 10-step, snap-to-limit scheme as the turn count, bounded by
                // Rate_Upper_Limit.
                if (Ai_Config.Rate_Upper_Limit - Rate_Target < 10)
                {
                    Rate_Target = Ai_Config.Rate_Upper_Limit;
                    return;
                }

                Rate_Target += 10;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 大赢倍率AI数值减少按钮
        /// </summary>
        public void OnClickReduceRateButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isOpenRate = true;
            if (Rate_Target > Ai_Config.Rate_Lower_Limit)
            {
                // Snaps to Rate_Lower_Limit when less than one step of 10 remains.
                if (Rate_Target - Ai_Config.Rate_Lower_Limit < 10)
                {
                    Rate_Target = Ai_Config.Rate_Lower_Limit;
                    return;
                }

                Rate_Target -= 10;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }

        /// <summary>
        /// 当前损失AI数值增加按钮
        /// </summary>
        public void OnClickAddLoseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isOpenLose = true;
            // The loss target is capped by the player's gold rather than by Ai_Config, and it
            // steps by a tenth of that gold.
            if (Lose_Target < PlayerGold)
            {
                // With 1000 gold the step is 100: 850 goes to 950, and then 950 is within one step
                // of 1000, so it snaps to 1000.
                if (PlayerGold - Lose_Target < PlayerGold * 0.1f)
                {
                    Lose_Target = PlayerGold;
                    return;
                }

                Lose_Target += Convert.ToInt64(PlayerGold * 0.1f);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 当前损失AI数值减少按钮
        /// </summary>
        public void OnClickReduceLoseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isOpenLose = true;
            if (Lose_Target > Ai_Config.LoseGold_Lower_Limit)
            {
                // The floor comes from LoseGold_Lower_Limit, while the step is still a tenth of
                // gold. With 1000 gold, 150 snaps to 0 and 500 goes to 400.
                if (Lose_Target - Ai_Config.LoseGold_Lower_Limit < PlayerGold * 0.1f)
                {
                    Lose_Target = Ai_Config.LoseGold_Lower_Limit;
                    return;
                }

                Lose_Target -= Convert.ToInt64(PlayerGold * 0.1f);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }

        /// <summary>
        /// 当前盈利AI数值增加按钮
        /// </summary>
        public void OnClickAddWinButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isOpenWin = true;
            if (Win_Target < Ai_Config.WinGold_Upper_Limit)
            {
                // The win target runs from the player's gold up to WinGold_Upper_Limit. It steps
                // by a tenth of gold and snaps to the cap when closer than one step.
                if (Ai_Config.WinGold_Upper_Limit - Win_Target < PlayerGold * 0.1f)
                {
                    Win_Target = Ai_Config.WinGold_Upper_Limit;
                    return;
                }

                Win_Target += Convert.ToInt64(PlayerGold * 0.1f);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
            }
        }

        /// <summary>
        /// 当前盈利AI数值减少按钮
        /// </summary>
        public void OnClickReduceWinButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isOpenWin = true;
            // The player's gold is the floor here: with 1000 gold, 1500 goes to 1400 and 1050
            // snaps to 1000.
            if (Win_Target > PlayerGold)
            {
                if (Win_Target - PlayerGold < PlayerGold * 0.1f)
                {
                    Win_Target = PlayerGold;
                    return;
                }

                Win_Target -= Convert.ToInt64(PlayerGold * 0.1f);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
            }
        }
        #endregion

        /// <summary>
        /// 选择压分次数
        /// </summary>
        public void OnChangeChangeYaFenTimes(EventContext context)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // The clicked item's title is parsed as the count, so titles must be plain integers. A
            // title of n selects index n-1, which is the clicked item only when titles run 1, 2, 3
            // in list order.
            YaFenTimes = Convert.ToInt32(((GButton)context.data).title);
        }

        #region 局数大赢倍率盈利损失输入框
        /// <summary>
        /// 局数输入框确认
        /// </summary>
        public void OnSureChangeTurnCount()
        {
            // Strips the commas added by ToCommasNumber before validation, so "1,000" is read as
            // 1000.
            string content = fuiPAMAN_Ai.Times_Frame.content.text.Replace(",", "");

            // The blank check is needed because the regex also matches an empty string. Bad input
            // restores the target last loaded or saved in AI_Info and leaves the check as it was.
            if (!regexInput.Match(content).Success || string.IsNullOrWhiteSpace(content))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                TurnCount_Target = AI_Info.TurnCount_Target;
                return;
            }

            isOpenTurnCount = true;

            long num = Convert.ToInt64(content);

            // Out-of-range entries are clamped to the nearest limit with a tip; for example, 20000
            // becomes 10000 and 5 becomes 10.
            if (num > Ai_Config.Times_Upper_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                TurnCount_Target = Ai_Config.Times_Upper_Limit;
                return;
            }

            if (num < Ai_Config.Times_Lower_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                TurnCount_Target = Ai_Config.Times_Lower_Limit;
                return;
            }

            TurnCount_Target = num;
        }

        /// <summary>
        /// 大赢倍率输入框确认
        /// </summary>
        public void OnSureChangeRate()
        {
            string content = fuiPAMAN_Ai.Rate_Frame.content.text.Replace(",", "");

            // Uses the same validation and clamping as the turn-count box, with the rate limits
            // and AI_Info.Rate_Target as the fallback.
            if (!regexInput.Match(content).Success || string.IsNullOrWhiteSpace(content))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                Rate_Target = AI_Info.Rate_Target;
                return;
            }

            isOpenRate = true;

            long num = Convert.ToInt64(content);

            if (num > Ai_Config.Rate_Upper_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                Rate_Target = Ai_Config.Rate_Upper_Limit;
                return;
            }

            if (num < Ai_Config.Rate_Lower_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                Rate_Target = Ai_Config.Rate_Lower_Limit;
                return;
            }

            Rate_Target = num;
        }

        /// <summary>
        /// 当前盈利输入框确认
        /// </summary>
        public void OnSureChangeWin()
        {
            string content = fuiPAMAN_Ai.Win_Frame.content.text.Replace(",", "");

            if (!regexInput.Match(content).Success || string.IsNullOrWhiteSpace(content))
            {
                // No saved win target exists, so bad input resets it to 1.5 times current gold,
                // the same rule Init uses.
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                Win_Target = Convert.ToInt64(PlayerGold * 1.5f);
                return;
            }

            isOpenWin = true;

            long num = Convert.ToInt64(content);

            if (num > Ai_Config.WinGold_Upper_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                Win_Target = Ai_Config.WinGold_Upper_Limit;
                return;
            }

            // Entries below current gold are raised to the gold amount; with 1000 gold, typing 800
            // gives 1000.
            if (num < PlayerGold)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                Win_Target = PlayerGold;
                return;
            }

            Win_Target = num;
        }

        /// <summary>
        /// 当前损失输入框确认
        /// </summary>
        public void OnSureChangeLose()
        {
            string content = fuiPAMAN_Ai.Lose_Frame.content.text.Replace(",", "");

            if (!regexInput.Match(content).Success || string.IsNullOrWhiteSpace(content))
            {
                // Bad input resets the loss target to half of current gold, matching Init.
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                Lose_Target = Convert.ToInt64(PlayerGold * 0.5f);
                return;
            }

            isOpenLose = true;

            long num = Convert.ToInt64(content);

            // Gold is the cap here; with 1000 gold, typing 1200 gives 1000. The floor is
            // LoseGold_Lower_Limit.
            if (num > PlayerGold)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.UpperLimit);
                Lose_Target = PlayerGold;
                return;
            }

            if (num < Ai_Config.LoseGold_Lower_Limit)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LowerLimit);
                Lose_Target = Ai_Config.LoseGold_Lower_Limit;
                return;
            }

            Lose_Target = num;
        }

        /// <summary>
        /// This reformats the text on every keystroke. Text that does not match the regex is left
        /// as typed until focus leaves the box.
        /// </summary>
        private void OnChangeLose()
        {
            string content = fuiPAMAN_Ai.Lose_Frame.content.text.Replace(",", "");
            if (!string.IsNullOrWhiteSpace(content) && regexInput.Match(content).Success)
            {
                long num = Convert.ToInt64(content);
                // Only the box's text changes here; lose_target is updated later by
                // OnSureChangeLose on focus-out.
                fuiPAMAN_Ai.Lose_Frame.content.text = GoldHelper.ToCommasNumber(num);
            }
        }

        /// <summary>
        /// Applies the same per-keystroke comma formatting to the win box; win_target itself
        /// changes only on focus-out.
        /// </summary>
        private void OnChangeWin()
        {
            string content = fuiPAMAN_Ai.Win_Frame.content.text.Replace(",", "");
            if (!string.IsNullOrWhiteSpace(content) && regexInput.Match(content).Success)
            {
                long num = Convert.ToInt64(content);
                fuiPAMAN_Ai.Win_Frame.content.text = GoldHelper.ToCommasNumber(num);
            }
        }

        /// <summary>
        /// The Rate_Target getter parses this text directly, so a reformatted value is what Start
        /// reads even before focus-out.
        /// </summary>
        private void OnChangeRate()
        {
            string content = fuiPAMAN_Ai.Rate_Frame.content.text.Replace(",", "");
            if (!string.IsNullOrWhiteSpace(content) && regexInput.Match(content).Success)
            {
                long num = Convert.ToInt64(content);
                fuiPAMAN_Ai.Rate_Frame.content.text = GoldHelper.ToCommasNumber(num);
            }
        }

        /// <summary>
        /// Formats the turn-count box the same way; TurnCount_Target also reads this text directly.
        /// </summary>
        private void OnChangeTimes()
        {
            string content = fuiPAMAN_Ai.Times_Frame.content.text.Replace(",", "");
            if (!string.IsNullOrWhiteSpace(content) && regexInput.Match(content).Success)
            {
                long num = Convert.ToInt64(content);
                fuiPAMAN_Ai.Times_Frame.content.text = GoldHelper.ToCommasNumber(num);
            }
        }
        #endregion

        public override void Dispose()
        {
            // Returns early so that a second Dispose does not call base.Dispose again.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
