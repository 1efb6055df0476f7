/*
 * Runs the slot screen's top banner. A tip image changes every 15 s, won gold counts up through a
 * DOTween tween, and a multiplier is collected beside the gold and then applied to it. PlayWin,
 * InitRate and AddRate build up currentGold, currentRate and the gold label's position.
 * PlayRateOver and GetCurrentGold use those values, and PlayNormal reverses the win transitions
 * and clears them. A single CancellationTokenSource is shared by Ready, RandomTip and Dispose, so
 * at most one tip timer stays uncancelled.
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
    [ObjectSystem]
    public class FUIStarLightPrincess_TopInfoComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_TopInfoComponent, FUIStarLightPrincess_TopInfo>
    {
        public override void Awake(FUIStarLightPrincess_TopInfoComponent self, FUIStarLightPrincess_TopInfo a)
        {
            self.Awake(a);
        }
    }
    public class FUIStarLightPrincess_TopInfoComponent : Component
    {
        private FUIStarLightPrincess_TopInfo Main;
        public GObject Main_Obj { get { return Main.self; } }
        /// <summary>
        /// Cycles 1 to 5 (Tips.Count) and names the tip image that is shown.
        /// </summary>
        private int TipIndex = 0;
        /// <summary>
        /// Changes only when a count-up tween completes, not when PlayWin is called.
        /// </summary>
        private double currentGold;
        private int currentRate;

        private Tweener tweener;

        private List<int> Tips;
        private bool isHaveRate;
        /// <summary>
        /// Gold label x before any rate offset; the rate text shifts the label left of this value.
        /// </summary>
        private float InitGoldX;
        public void Awake(FUIStarLightPrincess_TopInfo topInfo)
        {
            Main = topInfo;
            Tips = new List<int> { 1, 2, 3, 4, 5 };
            SetTimeScale();
            Init();
        }
        public void Init()
        {
            Ready();
            RandomTip();
        }
        /// <summary>
        /// Cancels the tip timer, hides the win art and clears the figures. Init calls RandomTip
        /// straight afterwards to restart the timer.
        /// </summary>
        public void Ready()
        {
            cancellationTokenSource?.Cancel();
            Main.Win.alpha = 0;
            Main.icon.alpha = 1;
            Reset();
        }
        public void SetTimeScale()
        {
            Main.Win_2.ignoreEngineTimeScale = false;
            Main.Normal.ignoreEngineTimeScale = false;
            Main.Win_Reverse.ignoreEngineTimeScale = false;
            Main.Normal_Reverse.ignoreEngineTimeScale = false;
            Main.RateBig.ignoreEngineTimeScale = false;
            Main.ScoreBig.ignoreEngineTimeScale = false;
            Main.RateFly.ignoreEngineTimeScale = false;
            Main.TotalRate_Fly.ignoreEngineTimeScale = false;
        }

        private void Reset()
        {
            currentRate = 0;
            currentGold = 0;
            Main.Gold.text = "";
            Main.Rate.text = "";
            Main.Gold.x = (Main.self.width - Main.Gold.width) / 2;
            isHaveRate = false;
        }
        public void PlayWin(long gold)
        {
            PlayAddGold(gold);
            // currentGold has not changed yet for this win, and any earlier tween was completed
            // inside PlayAddGold. It is therefore 0 only for the first win since Reset, which
            // plays the win transitions once.
            if (currentGold == 0)
            {
                Main.Win_2.Play();
                Main.Normal_Reverse.Play();
                isHaveRate = true;
            }
        }
        private void PlayAddGold(long gold)
        {
            if (tweener != null && tweener.IsActive())
            {
                tweener.Kill(true);
            }
            // Example: currentGold 1000 and gold 500 make the label count from 1000 to 1,500 over
            // 0.6 s; 1500 is stored only when the tween completes.
            double finalGold = currentGold + gold;
            double baseScore = currentGold;

            // A tween still running is completed first, so a second win counts on from its total.
            tweener = DG.Tweening.DOTween.To(() => baseScore, (double value) =>
            {
                Main.Gold.text = GoldHelper.ToCommasNumber((long)value);
            }, finalGold, 0.6f).SetEase(Ease.Linear);

            tweener.onComplete = () =>
            {
                currentGold = finalGold;
                InitGoldX = Main.Gold.x;
            };
        }
        /// <summary>
        /// The label moves 8 px left for each character of the rate text, so "x" shifts it 8 px.
        /// The rate label is placed right after the gold label.
        /// </summary>
        public void InitRate()
        {
            Main.Rate.text = "x";
            InitGoldX = Main.Gold.x;
            Main.Gold.x = InitGoldX - Main.Rate.text.Length * 8;
            Main.Rate.x = Main.Gold.x + Main.Gold.width;
        }

        /// <summary>
        /// Converts obj's origin into banner coordinates and feeds it, with the FlyRate_Pos
        /// position, to the RateFly transition as start and end values.
        /// </summary>
        public void FlyRate(GObject obj, int rate)
        {
            Vector2 worldPoint = obj.TransformPoint(Vector2.zero, Main.self);
            Main.FlyRate.Rate.text = rate.ToString() + "x";
            Main.FlyRate.self.alpha = 1;
            Main.FlyRate.self.scale = Vector2.one * 1.7f;
            Main.FlyRate.self.xy = worldPoint;
            Main.RateFly.SetValue("startValue", worldPoint.x, worldPoint.y);
            Main.RateFly.SetValue("endValue", Main.FlyRate_Pos.self.x, Main.FlyRate_Pos.self.y);
            Main.RateFly.Play();
        }
        public void FlyTotalRate(GObject obj, int rate)
        {
            Vector2 worldPoint = obj.TransformPoint(Vector2.zero, Main.self);
            Main.Fly_Rate_Total.Total_Rate.text = rate.ToString() + "x";
            Main.Fly_Rate_Total.self.alpha = 1;
            Main.Fly_Rate_Total.self.scale = Vector2.one;
            Main.Fly_Rate_Total.self.xy = worldPoint;
            Main.TotalRate_Fly.SetValue("startValue", worldPoint.x, worldPoint.y);
            Main.TotalRate_Fly.SetValue("endValue", Main.Fly_Rate_Total_Pos.self.x, Main.Fly_Rate_Total_Pos.self.y);
            Main.TotalRate_Fly.Play();
        }

        /// <summary>
        /// Example: currentRate 3 plus 2 gives "x5", two characters, so the gold label sits 16 px
        /// left of InitGoldX.
        /// </summary>
        public void AddRate(int rate)
        {
            currentRate += rate;
            Main.Rate.text = "x" + currentRate.ToString();
            Main.Gold.x = InitGoldX - Main.Rate.text.Length * 8;
            Main.RateBig.Play();
        }

        /// <summary>
        /// Centres both labels over 0.2 s, then shows the final total.
        /// </summary>
        public void PlayRateOver(long gold = 0)
        {
            MusicSoundComponent.Instance.PlaySound("sound_stpr_top_moveCenter", 1);
            Main.Gold.TweenMoveX((Main.self.width - Main.Gold.width) / 2, 0.2f);
            Main.Rate.TweenMoveX((Main.self.width - Main.Rate.width) / 2, 0.2f);
            WinOver(gold).Coroutine();
        }

        /// <summary>
        /// After 200 ms it shows either the given gold or currentGold × currentRate; for example,
        /// 1500 × 5 shows 7,500. It waits 30 ms × timeScale more before centring the new text.
        /// </summary>
        private async ETVoid WinOver(long gold = 0)
        {
            await SlotsHelper.WaitUntilCancel(200);
            Main.Rate.text = "";
            if (gold != 0)
            {
                Main.Gold.text = GoldHelper.ToCommasNumber(gold);
            }
            else
            {
                Main.Gold.text = GoldHelper.ToCommasNumber(currentGold * currentRate);
            }
            await SlotsHelper.WaitUntilCancel((long)(30 * Time.timeScale));
            Main.Gold.x = (Main.self.width - Main.Gold.width) / 2;
            Main.ScoreBig.Play();
        }

        /// <summary>
        /// Returns the extra amount the multiplier adds; for example, 1500 × 5 − 1500 = 6000.
        /// </summary>
        public double GetCurrentGold()
        {
            return currentGold * currentRate - currentGold;
        }

        /// <summary>
        /// Does nothing unless a win started since the last Reset. The reset waits for Win_Reverse
        /// to finish.
        /// </summary>
        public void PlayNormal()
        {
            if (isHaveRate)
            {
                Main.Normal.Play();
                Main.Win_Reverse.Play(() =>
                {
                    Reset();
                });
                RandomTip();
            }
        }
        private void RandomTip()
        {

            // Wraps after the last tip: TipIndex 5 becomes 1.
            TipIndex = TipIndex + 1 > Tips.Count ? 1 : TipIndex + 1;
            Main.icon.url = "ui://Slots_StarLightPrincess@StarLightPrincess_NoCompression/Tip_" + TipIndex.ToString();
            // Cancelling before replacing the source stops the previous 15 s timer from calling
            // RandomTip too.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            CountDownChangeTip(cancellationTokenSource.Token).Coroutine();
        }
        private async ETVoid CountDownChangeTip(CancellationToken cancellation)
        {
            // 这里使用了CancellationToken，如果Entity销毁则这个计时器自动取消()，不再触发回调
            await TimerComponent.Instance.WaitAsync(15000, cancellation);
            // Calling RandomTip again starts the next timer, so the tips rotate until the token is
            // cancelled.
            RandomTip();
        }
        private CancellationTokenSource cancellationTokenSource;
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // Cancels the tip loop.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            base.Dispose();
        }
    }
}
