/*
 * Runs the top banner: while idle it cycles tip images, and during a win it counts the gold up,
 * shows a growing multiplier beside it, then merges both into the final amount. RandomTip starts a
 * 15-second timer whose continuation calls RandomTip again, and every new chain cancels the
 * previous token; Ready and Dispose cancel it as well. PlayWin feeds PlayAddGold, InitRate and
 * AddRate place the "x" text, PlayRateOver centres and multiplies, and PlayNormal plays the idle
 * transitions and calls Reset once they finish.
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
    public class FUIGatot_TopInfoComponentAwakeSystem : AwakeSystem<FUIGatot_TopInfoComponent, FUIGatot_TopInfo>
    {
        public override void Awake(FUIGatot_TopInfoComponent self, FUIGatot_TopInfo a)
        {
            self.Awake(a);
        }
    }

    public class FUIGatot_TopInfoComponent : Component
    {
        private FUIGatot_TopInfo Main;
        public GObject Main_Obj
        {
            get
            {
                return Main.self;
            }
        }
        /// <summary>
        /// 1-based tip number; with five entries in Tips it runs 1, 2, 3, 4, 5, 1.
        /// </summary>
        private int TipIndex = 0;
        /// <summary>
        /// Committed total; it changes only when a count-up tween completes, not while it runs.
        /// </summary>
        private double currentGold = 0;
        private int currentRate = 0;
        private Tweener tweener;
        private List<int> Tips;
        /// <summary>
        /// Set on the first win of a round and cleared by Reset; PlayNormal does nothing while it
        /// is false.
        /// </summary>
        private bool isHaveRate = false;
        /// <summary>
        /// Gold label x before the rate text pushes it left; AddRate offsets from it.
        /// </summary>
        private float InitGoldX = 0;
        private CancellationTokenSource cancellationTokenSource;
        public void Awake(FUIGatot_TopInfo topInfo)
        {
            Main = topInfo;
            Tips = new List<int>() { 1, 2, 3, 4, 5 };
            Init();
            SetTimeScale();
        }

        public void Init()
        {
            Ready();
            RandomTip();
        }

        /// <summary>
        /// Cancelling stops a pending tip change; Init then starts a new chain through RandomTip.
        /// </summary>
        public void Ready()
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }

            Main.Win.alpha = 0f;
            Main.icon.alpha = 1f;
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

        /// <summary>
        /// currentGold is read after PlayAddGold starts its tween but before it completes, so it is
        /// still 0 on the first win of a round and the win transitions play once. A later win first
        /// completes the earlier tween, which commits a nonzero total.
        /// </summary>
        public void PlayWin(long gold)
        {
            PlayAddGold(gold);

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
                tweener.Complete();
            }

            double finalGold = currentGold + gold;
            double baseScore = currentGold;

            // Counts from the old total to the new total in 0.6 s; a second win that arrives
            // before this one finishes first completes it and then counts on from its total.
            tweener = DOTween.To(() => { return baseScore; }, (double value) => { Main.Gold.text = GoldHelper.ToCommasNumber((long)value); }, finalGold, 0.6f).SetEase(Ease.Linear);
            tweener.onComplete = () => { currentGold = finalGold; InitGoldX = Main.Gold.x; };
        }

        /// <summary>
        /// Shifts the gold label 15 px left and places the rate text 7 px to its right.
        /// </summary>
        public void InitRate()
        {
            Main.Rate.text = "x";
            InitGoldX = Main.Gold.x;
            Main.Gold.x = InitGoldX - 15f;
            Main.Rate.x = Main.Gold.x + Main.Gold.width + 7f;
        }

        public void FlyRate(GObject obj, int rate)
        {
            Vector2 startPos = obj.TransformPoint(Vector2.zero, Main.self);

            Main.FlyRate.Rate.text = rate.ToString() + "x";
            Main.FlyRate.self.alpha = 1;
            Main.FlyRate.self.scale = Vector2.one * 1.7f;
            Main.FlyRate.self.xy = startPos;

            Main.RateFly.SetValue("startValue", startPos.x, startPos.y);
            Main.RateFly.SetValue("endValue", Main.FlyRate_Pos.self.x, Main.FlyRate_Pos.self.y);
            Main.RateFly.Play();
        }

        public void FlyTotalRate(GObject obj, int rate)
        {
            Vector2 startPos = obj.TransformPoint(Vector2.zero, Main.self);

            Main.Fly_Rate_Total.Total_Rate.text = rate.ToString() + "x";
            Main.Fly_Rate_Total.self.alpha = 1;
            Main.Fly_Rate_Total.self.scale = Vector2.one;
            Main.Fly_Rate_Total.self.xy = startPos;

            Main.TotalRate_Fly.SetValue("startValue", startPos.x, startPos.y);
            Main.TotalRate_Fly.SetValue("endValue", Main.Fly_Rate_Total_Pos.self.x, Main.Fly_Rate_Total_Pos.self.y);
            Main.TotalRate_Fly.Play();
        }

        public void AddRate(int rate)
        {
            currentRate += rate;
            Main.Rate.text = "x" + currentRate.ToString();
            // Each rate character past the first moves the gold a further 9 px left: rates 3 then
            // 5 give "x8", two characters, so gold sits at InitGoldX - 24.
            Main.Gold.x = InitGoldX - 15f - (Main.Rate.text.Length - 1) * 9;
            Main.RateBig.Play();
        }

        public void PlayRateOver(long gold = 0)
        {
            MusicSoundComponent.Instance.PlaySound("sound_gatot_moveCenter");
            // Both labels slide to the centre in 0.2 s, the same time WinOver waits before
            // swapping the text.
            Main.Gold.TweenMoveX((Main.self.width - Main.Gold.width) / 2, 0.2f);
            Main.Rate.TweenMoveX((Main.self.width - Main.Rate.width) / 2, 0.2f);
            WinOver(gold).Coroutine();
        }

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
                // Without an explicit amount the total is committed gold times the summed rate,
                // for example 1,200 at x8 gives 9,600.
                Main.Gold.text = GoldHelper.ToCommasNumber(currentGold * currentRate);
            }

            // The pause is 30 ms scaled by Time.timeScale and truncated to whole milliseconds; the
            // label is then re-centred for its new width.
            await SlotsHelper.WaitUntilCancel((long)(30 * Time.timeScale));
            Main.Gold.x = (Main.self.width - Main.Gold.width) / 2;
            Main.ScoreBig.Play();
        }

        /// <summary>
        /// Amount added by the multiplier alone: 1,200 at x8 gives 9,600 - 1,200 = 8,400.
        /// </summary>
        public double GetCurrentGold()
        {
            return currentGold * currentRate - currentGold;
        }

        public void PlayNormal()
        {
            if (isHaveRate)
            {
                Main.Normal.Play();
                // Reset runs only when the reverse transition completes, so the texts stay visible
                // while it plays.
                Main.Win_Reverse.Play(() =>
                {
                    Reset();
                });

                RandomTip();
            }
        }

        private void RandomTip()
        {
            TipIndex = TipIndex + 1 > Tips.Count ? 1 : TipIndex + 1;
            Main.icon.url = "ui://Slots_Gatot@GatotGame_NoCompression/Tip_" + TipIndex.ToString();

            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }

            // A fresh source per chain lets the next Ready, RandomTip or Dispose cancel just the
            // pending wait.
            cancellationTokenSource = new CancellationTokenSource();
            CountDownChangeTip(cancellationTokenSource.Token).Coroutine();
        }

        private async ETVoid CountDownChangeTip(CancellationToken cancellation)
        {
            await ETModel.TimerComponent.Instance.WaitAsync(15000, cancellation);
            RandomTip();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }

            cancellationTokenSource = null;

            base.Dispose();
        }
    }
}
