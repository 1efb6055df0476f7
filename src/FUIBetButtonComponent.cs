/*
 * Tracks one betting button's stake. Clicks and long presses add a step to this button's score and
 * take that amount from the main view's ScoreTotal. The stake is capped by a per-button limit read
 * from config according to VIP level and bind state. Every change refreshes the label and asks the
 * main view to send the bet request. The main view drives round-level actions: UpdateXuYaScore
 * remembers the stake, XuYa replays it, CancelYaFen clears it and TurnState locks or unlocks the
 * button; the stake itself is left unchanged while mainView.isCanBetting is false.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBetButtonComponentAwakeSystem : AwakeSystem<FUIBetButtonComponent>
    {
        public override void Awake(FUIBetButtonComponent self)
        {
            self.Awake();
        }
    }

    public class FUIBetButtonComponent : Component
    {
        private FUIBetButton betItem; //下按钮实例
        private long score = 0; //当前下注数
        /// <summary>
        /// Per-button cap, set by SetData from the chosen config row and the button's data value.
        /// </summary>
        private long yafenLimit = 0;
        private FUIMainViewComponent mainView;
        private FairyGUI.LongPressGesture addScore_Press;

        private int touchId; //触控点ID


        /// <summary>
        /// The setter also updates the label; the methods below that write the field directly
        /// refresh the label themselves.
        /// </summary>
        public long Score
        {
            get { return score; }
            set
            {
                score = value;
                GoldHelper.SetGold(betItem.score_text, value);
            }
        }

        private int nextUnlockVipLv;
        private bool isBindLimit;

        /// <summary>
        /// Stake remembered for the repeat-bet action; it is filled in by UpdateXuYaScore.
        /// </summary>
        public long ScoreXuya { get; set; }

        /// <summary>
        /// Wraps the FairyGUI object in an FUIBetButton entity parented to the given component,
        /// then attaches this component, whose Awake runs next.
        /// </summary>
        public static FUIBetButtonComponent Create(FairyGUI.GObject gObject, Component parent)
        {
            FUIBetButton item = FUIBetButton.Create(gObject);
            item.Parent = parent;
            return item.AddComponent<FUIBetButtonComponent>();
        }

        public void Awake()
        {
            betItem = GetParent<FUIBetButton>();
            // The main view is the bet item's parent, so Create must be given the
            // FUIMainViewComponent as parent for mainView to be usable.
            mainView = betItem.Parent as FUIMainViewComponent;
            SetData();
            addScore_Press = new FairyGUI.LongPressGesture(betItem.self);
            // Holding the button for 0.5 s fires PressAddScore, then fires it again every 0.2 s
            // until release, because once is false.
            addScore_Press.once = false;
            addScore_Press.trigger = 0.5f;
            addScore_Press.interval = 0.2f;
            addScore_Press.onAction.Add(PressAddScore);

            betItem.self.onClick.Add(AddScore);
        }

        //受按下事件影响 取消单击事件
        private void PressAddScore(FairyGUI.EventContext eventContext)
        {
            // Uses the touch id last stored by AddScore, so releasing after a hold does not add
            // one more step.
            FairyGUI.Stage.inst.CancelClick(touchId);
            AddScore(eventContext);
        }

        public void XuYa()
        {
            if (mainView.isCanBetting)
            {
                // Replaces rather than adds: ScoreTotal drops by the remembered stake and score is
                // set to it. For example, ScoreXuya 500 leaves score at 500 whatever it was
                // before.
                mainView.ScoreTotal -= ScoreXuya;
                score = ScoreXuya;
                GoldHelper.SetGold(betItem.score_text, score);
                if (score > 0)
                {
                    // Shows the on state and blocks touches as feedback; DelayTrunOff restores the
                    // normal state 300 ms later.
                    TurnState(EButtonState.on);
                    DelayTrunOff().Coroutine();
                }
            }
        }

        private async ETTask DelayTrunOff()
        {
            await TimerComponent.Instance.WaitAsync(300);
            // Betting may have closed during the wait, in which case the state is left for the
            // main view to set.
            if (!mainView.isCanBetting)
            {
                return;
            }

            TurnState(EButtonState.normal);
        }

        public void CancelYaFen()
        {
            if (mainView.isCanBetting)
            {
                score = 0;
                GoldHelper.SetGold(betItem.score_text, score);
            }
        }

        public void UpdateXuYaScore()
        {
            // Snapshot of the current stake, used by the next XuYa.
            ScoreXuya = score;
        }

        private void AddScore(FairyGUI.EventContext context)
        {
            // dataYaFenRate[0] is the smallest stake unit. With less than that available no bet is
            // possible, and the else branch plays a sound and raises the AutoPopupBrokeGiftBag
            // event.
            if (mainView.ScoreTotal >= mainView.dataYaFenRate[0])
            {
                if (!mainView.isCanBetting)
                {
                    return;
                }

                touchId = context.inputEvent.touchId;
                // Limits are re-read on every add, so a VIP or bind change during play takes
                // effect at once.
                SetData();

                if (score + mainView.Rate <= yafenLimit)
                {
                    if (mainView.Rate <= mainView.ScoreTotal)
                    {
                        RequestYaFen(mainView.Rate);
                    }
                    else
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.mmjlGoldNoEnoughYaFenTip);
                        // Integer division rounds the remaining gold down to a whole number of
                        // units; for example, ScoreTotal 235 with unit 10 bets 230.
                        RequestYaFen(mainView.ScoreTotal / mainView.dataYaFenRate[0] * mainView.dataYaFenRate[0]);
                    }
                }
                else
                {
                    // The step would pass the cap. If more than one unit of room remains, the
                    // stake fills up to the cap: limit 1000, score 950 and Rate 100 add 50. Room
                    // of one unit or less counts as full.
                    if (yafenLimit - score > mainView.dataYaFenRate[0])
                    {
                        if (mainView.ScoreTotal > yafenLimit - score)
                        {
                            RequestMaxYafen();
                        }
                        else
                        {
                            FUITipComponent.Instance.ShowView(TipLanguageId.mmjlGoldNoEnoughYaFenTip);
                            // There is not enough gold to reach the cap, so it bets what is
                            // available, rounded down to whole units.
                            RequestYaFen(mainView.ScoreTotal / mainView.dataYaFenRate[0] * mainView.dataYaFenRate[0]);
                        }
                    }
                    else
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_no_money", 1);
                        // At the cap, unbound VIP 0 players get the bind-reward view. Others get a
                        // VIP unlock tip, or a plain over-limit tip when no higher level unlocks
                        // more.
                        if (isBindLimit)
                        {
                            Game.EventSystem.Run("ShowView_BindAward");
                            FUITipComponent.Instance.ShowView(TipLanguageId.Tip_BindorUpVipUnLock);
                        }
                        else
                        {
                            if (nextUnlockVipLv == 0)
                            {
                                FUITipComponent.Instance.ShowView(TipLanguageId.OverLimit);
                            }
                            else
                            {
                                FUITipComponent.Instance.ShowView(
                                    TipLanguageId.MmjlVipLockTip(
                                        PersonalLanguageId.GetPlayerVipLv(nextUnlockVipLv)
                                    )
                                );
                            }
                        }
                    }
                }
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_no_money", 1);
                Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
            }
        }

        // 亚分数量请求
        private void RequestYaFen(long yafen)
        {
            MusicSoundComponent.Instance.PlaySound("sound_add_score", 1);
            // Gold leaves ScoreTotal locally before the main view sends the request.
            mainView.ScoreTotal -= yafen;
            score += yafen;
            GoldHelper.SetGold(betItem.score_text, score);
            mainView.RequestMMJLYaFen();
        }

        private void RequestMaxYafen()
        {
            MusicSoundComponent.Instance.PlaySound("sound_add_score", 1);
            // Adds exactly the remaining room, so the stake lands on yafenLimit.
            mainView.ScoreTotal -= yafenLimit - score;
            score = yafenLimit;
            GoldHelper.SetGold(betItem.score_text, Score);
            mainView.RequestMMJLYaFen();
        }

        public void SetData()
        {
            MmjlYaFenLimitConfig limitConfig;
            // Picks the config row: row 1 for unbound VIP 0, row 2 for bound VIP 0, otherwise VIP
            // level plus 2 capped at 6. For example, VIP 3 uses row 5 and VIP 5 uses row 6.
            if (VIPHelper.GetVipLv() == 0)
            {
                if (UserInfoComponent.Instance.BindState == 0)
                {
                    limitConfig = Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(MmjlYaFenLimitConfig), 1) as MmjlYaFenLimitConfig;
                    isBindLimit = true;
                }
                else
                {
                    limitConfig = Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(MmjlYaFenLimitConfig), 2) as MmjlYaFenLimitConfig;
                    isBindLimit = false;
                    // Bound VIP 0 players are pointed at VIP 1 as the next unlock.
                    nextUnlockVipLv = 1;
                }
            }
            else
            {
                limitConfig = Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(MmjlYaFenLimitConfig), VIPHelper.GetVipLv() + 2 > 6 ? 6 : VIPHelper.GetVipLv() + 2) as MmjlYaFenLimitConfig;
                nextUnlockVipLv = limitConfig.NextUnlockVipLv;
                isBindLimit = false;
            }
            // The button's data names its limit column; a value other than 4, 3, 2 or 12 leaves
            // yafenLimit unchanged.
            switch (Convert.ToInt32(betItem.self.data))
            {
                case 4:
                    yafenLimit = limitConfig.Limit_4;
                    break;
                case 3:
                    yafenLimit = limitConfig.Limit_3;
                    break;
                case 2:
                    yafenLimit = limitConfig.Limit_2;
                    break;
                case 12:
                    yafenLimit = limitConfig.Limit_12;
                    break;
            }
        }

        public void TurnState(EButtonState state)
        {
            if (state == EButtonState.normal)
            {
                // Only the normal state accepts touches; every other state disables the button.
                betItem.self.touchable = true;
            }
            else
            {
                betItem.self.touchable = false;
            }

            // The controller page index equals the enum value, so the enum order must match the
            // controller's pages.
            betItem.button_state.selectedIndex = (int) state;
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Also disposes the owning FUIBetButton, so the UI wrapper goes away with this
            // component.
            betItem.Dispose();
            betItem = null;
        }
    }
}
