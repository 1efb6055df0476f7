/*
 * Runs the top banner of the Zeus view. It shows a tip image that rotates on a timer, a gold
 * counter that tweens up as wins arrive, a multiplier label that accumulates and flies in, and a
 * final total. currentGold, currentRate, InitGoldX and isHaveRate carry state between the calls.
 * The first win of a round cancels the tip timer, and PlayNormal resets the banner through Init
 * only after such a win.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class Zeus_TopInfoComponentAwakeSystem : AwakeSystem<Zeus_TopInfoComponent, FUIZeus_TopInfo>
    {
        public override void Awake(Zeus_TopInfoComponent self, FUIZeus_TopInfo topInfo)
        {
            self.Awake(topInfo);
        }
    }

    public class Zeus_TopInfoComponent : Component
    {
        FUIZeus_TopInfo Main;

        /// <summary>
        /// The tip number shown, cycling from 1 up to Tips.Count.
        /// </summary>
        int TipIndex;
        System.Threading.CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Holds the settled gold total. It is updated only when a tween completes, so it lags the
        /// displayed text while a tween runs.
        /// </summary>
        double currentGold;
        int currentRate;
        DG.Tweening.Tweener tweener;

        List<int> Tips = new List<int>() { 1, 2, 3, 4, 5, };

        public GObject Main_Obj => Main.self;

        private bool isHaveRate;
        private float InitGoldX;

        public void Awake(FUIZeus_TopInfo topInfo)
        {
            Main = topInfo;
            this.Init();
            SetTimeScale();
        }

        void Init()
        {
            this.Ready();
            this.RandomTip();
        }

        public void SetTimeScale()
        {
            Main.Win.ignoreEngineTimeScale = false;
            Main.Normal.ignoreEngineTimeScale = false;
            Main.RateBig.ignoreEngineTimeScale = false;
            Main.ScoreBig.ignoreEngineTimeScale = false;
            Main.RateFly.ignoreEngineTimeScale = false;
            Main.TotalRate_Fly.ignoreEngineTimeScale = false;
        }

        public void Ready()
        {
            currentRate = 0;
            currentGold = 0;
            this.Main.Gold.text = "";
            this.Main.Rate.text = "";
            this.Main.Gold.x = (Main.self.width - Main.Gold.width) / 2;
            isHaveRate = false;
        }

        /// <summary>
        /// currentGold only changes in the tween's completion, so it is still 0 right after the
        /// first win of a round. That first win plays Win, sets isHaveRate and cancels the tip
        /// rotation.
        /// </summary>
        public void PlayWin(long gold)
        {
            this.PlayAddGold(gold);
            if (currentGold == 0)
            {
                this.Main.Win.Play();
                isHaveRate = true;
                cancellationTokenSource?.Cancel();
            }
        }

        private void PlayAddGold(long gold)
        {
            // Kill(true) completes the running tween first, which runs its onComplete, so
            // currentGold already includes the earlier win. For example, wins of 100 and then 50
            // tween from 100 to 150.
            if (tweener != null && tweener.IsActive())
            {
                tweener.Kill(true);
            }
            double finalGold = currentGold + gold;
            double baseScore = currentGold;
            // The value runs linearly from the old total to the new one over 0.6 seconds. It is
            // cast to long and formatted by GoldHelper.ToCommasNumber.
            tweener = DG.Tweening.DOTween.To(() => baseScore, value =>
            {
                Main.Gold.text = GoldHelper.ToCommasNumber((long)value);
            }, finalGold, 0.6f).SetEase(DG.Tweening.Ease.Linear);
            tweener.onComplete = () =>
            {
                currentGold = finalGold;
                // Recording the gold label's x here lets AddRate offset from it later.
                InitGoldX = Main.Gold.x;
            };
        }

        /// <summary>
        /// Shows a bare "x" and shifts gold left by 10 per character of the rate text, which is 10
        /// here. The rate label is then placed right after gold.
        /// </summary>
        public void InitRate()
        {
            this.Main.Rate.text = "x";
            InitGoldX = Main.Gold.x;
            this.Main.Gold.x = InitGoldX - Main.Rate.text.Length * 10;
            this.Main.Rate.x = Main.Gold.x + Main.Gold.width;
        }

        /// <summary>
        /// Converts obj's origin into banner coordinates and places the fly label there at scale
        /// 1.7. That point and the FlyRate_Pos target are fed in as the RateFly transition's
        /// startValue and endValue before it plays.
        /// </summary>
        public void FlyRate(GObject obj, int rate)
        {
            Vector2 point = obj.TransformPoint(Vector2.zero, Main.self);
            Main.FlyRate.Rate.text = rate.ToString() + "x";
            Main.FlyRate.self.alpha = 1;
            Main.FlyRate.self.scale = Vector2.one * 1.7f;
            Main.FlyRate.self.xy = point;
            Main.RateFly.SetValue("startValue", point.x, point.y);
            Main.RateFly.SetValue("endValue", Main.FlyRate_Pos.self.x, Main.FlyRate_Pos.self.y);
            Main.RateFly.Play();
        }

        /// <summary>
        /// Works like FlyRate but for the total-multiplier label, at unit scale and with the
        /// TotalRate_Fly transition.
        /// </summary>
        public void FlyTotalRate(GObject obj, int rate)
        {
            Vector2 point = obj.TransformPoint(Vector2.zero, Main.self);
            Main.Fly_Rate_Total.Total_Rate.text = rate.ToString() + "x";
            Main.Fly_Rate_Total.self.alpha = 1;
            Main.Fly_Rate_Total.self.scale = Vector2.one;
            Main.Fly_Rate_Total.self.xy = point;
            Main.TotalRate_Fly.SetValue("startValue", point.x, point.y);
            Main.TotalRate_Fly.SetValue("endValue", Main.Fly_Rate_Total_Pos.self.x, Main.Fly_Rate_Total_Pos.self.y);
            Main.TotalRate_Fly.Play();
        }

        /// <summary>
        /// Accumulates the multiplier and offsets gold from InitGoldX again. Adding 2 and then 3
        /// shows "x5", which is two characters, so gold sits 20 left of InitGoldX.
        /// </summary>
        public void AddRate(int rate)
        {
            this.currentRate += rate;
            this.Main.Rate.text = "x" + this.currentRate.ToString();
            this.Main.Gold.x = InitGoldX - Main.Rate.text.Length * 10;
            Main.RateBig.Play();
        }

        /// <summary>
        /// Moves both labels toward the centre over 0.2 seconds, after which WinOver writes the
        /// final total.
        /// </summary>
        public void PlayRateOver(long gold = 0)
        {
            MusicSoundComponent.Instance.PlaySound("sound_zeus_top_moveCenter", 1f);
            this.Main.Gold.TweenMoveX((Main.self.width - Main.Gold.width) / 2, 0.2f);
            this.Main.Rate.TweenMoveX((Main.self.width - Main.Rate.width) / 2, 0.2f);
            WinOver(gold).Coroutine();
        }

        /// <summary>
        /// After a wait of 200, clears the rate text and shows gold as the passed amount. When that
        /// amount is 0, it shows currentGold times currentRate instead, so 1500 gold at rate 4
        /// gives 6000. A second wait of 30 scaled by Unity's time scale follows, then gold is
        /// centred again for its new width.
        /// </summary>
        async ETVoid WinOver(long gold = 0)
        {
            await SlotsHelper.WaitUntilCancel(200);
            this.Main.Rate.text = "";
            if (gold != 0)
            {
                Main.Gold.text = GoldHelper.ToCommasNumber(gold);
            }
            else
            {
                Main.Gold.text = GoldHelper.ToCommasNumber(currentGold * currentRate);
            }
            await SlotsHelper.WaitUntilCancel((long)(30 * UnityEngine.Time.timeScale));
            this.Main.Gold.x = (Main.self.width - Main.Gold.width) / 2;
            Main.ScoreBig.Play();
        }

        /// <summary>
        /// Resets only after a win has set isHaveRate. Init then clears the labels and restarts the
        /// tip rotation.
        /// </summary>
        public void PlayNormal()
        {
            if (isHaveRate)
            {
                this.Main.Normal.Play();
                Init();
            }
        }

        private void RandomTip()
        {
            // Steps TipIndex around the cycle: 5 goes back to 1, and the starting value 0 becomes
            // 1.
            TipIndex = TipIndex + 1 > Tips.Count ? 1 : TipIndex + 1;
            Main.icon.url = "ui://Slots_Zeus@ZeusGame_NoCompression/Tip_" + TipIndex.ToString();
            // Each call cancels the previous countdown's source and starts a new 15000 wait with a
            // fresh token.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new System.Threading.CancellationTokenSource();
            CountDownChangeTip(cancellationTokenSource.Token).Coroutine();
        }

        /// <summary>
        /// After the wait, RandomTip shows the next tip and starts another countdown, so the
        /// rotation continues until a token is cancelled.
        /// </summary>
        private async ETVoid CountDownChangeTip(System.Threading.CancellationToken cancellation)
        {
            await TimerComponent.Instance.WaitAsync(15000, cancellation);
            this.RandomTip();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Cancelling here ends the pending tip countdown when the banner is disposed.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            base.Dispose();
        }
    }
}
