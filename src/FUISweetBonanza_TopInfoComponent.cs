/*
 * Drives the top banner of the slot screen: an accumulating win amount, a multiplier label that is
 * fed by flying multiplier badges, and a tip icon that cycles on a timer. A round usually goes
 * Ready, then PlayWin for each win, then InitRate, FlyRate and AddRate for each multiplier, then
 * PlayRateOver to merge the two labels, and PlayNormal to return to the idle look. currentGold,
 * currentRate, InitGoldX and isHaveRate carry state between these calls, and Reset clears it. The
 * tip countdown owns one CancellationTokenSource that Ready, RandomTip and Dispose cancel.
 */
using System;
using UnityEngine;
using ETModel;
using System.Collections.Generic;
using FairyGUI;
using DG;
using DG.Tweening;
using System.Threading;
using Random = UnityEngine.Random;

namespace ETHotfix
{
    public class FUISweetBonanza_TopInfoComponent : Component
    {
        private FUISweetBonanza_TopInfo Main;
        public GObject Main_Obj => Main.self;

        /// <summary>
        /// Number of the tip image shown, from 1 to Tips.Count; 0 only before the first RandomTip.
        /// </summary>
        private int TipIndex = 0;

        /// <summary>
        /// Win total confirmed by finished count-up tweens; the label can show a higher value while
        /// a tween runs.
        /// </summary>
        private double currentGold = 0;
        /// <summary>
        /// Sum of every multiplier passed to AddRate since the last Reset.
        /// </summary>
        private int currentRate = 0;
        
        /// <summary>
        /// The current count-up tween, kept so a new win can finish it first.
        /// </summary>
        private Tweener tweener;

        /// <summary>
        /// Only its Count is read, to set how many tip images RandomTip cycles through.
        /// </summary>
        List<int> Tips;

        /// <summary>
        /// Set on the first win of a round; PlayNormal does nothing until it is true.
        /// </summary>
        private bool isHaveRate;

        private float InitGoldX;//金币值初始X轴的位置

        /// <summary>
        /// Token source for the running tip countdown; replaced on each RandomTip.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// End point of the first multiplier flight, computed from the gold label's position at
        /// that moment.
        /// </summary>
        private Vector3 FlyEndPos;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="topInfo"></param>
        public void Awake(FUISweetBonanza_TopInfo topInfo)
        {
            Main = topInfo;
            Tips = new List<int> {1,2,3,4,5 };
            this.Init();
            // Makes the banner's transitions follow Time.timeScale, so a sped-up game also speeds
            // these animations.
            SetTimeScale();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            Ready();
            RandomTip();
        }

        /// <summary>
        /// 一局游戏准备之前重置Top区域
        /// </summary>
        public void Ready()
        {
            // Cancels the tip countdown here, and Init starts a new one straight after through
            // RandomTip.
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }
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
        }

        /// <summary>
        /// 一局游戏结算之后需要重置部分参数，让游戏初始化，也可用作退出游戏
        /// </summary>
        private void Reset()
        {
            currentRate = 0;
            currentGold = 0;
            Main.Gold.text = "";
            Main.Rate.text = "";
            // Centres the empty gold label in the banner.
            Main.Gold.x = (Main.self.width - Main.Gold.width)/2;
            isHaveRate = false;
        }

        /// <summary>
        /// 开始播放赢分动画
        /// </summary>
        /// <param name="gold">赢分</param>
        public void PlayWin(long gold)
        {
            PlayAddGold(gold);
            // The new tween has not finished, so currentGold still holds the total from before
            // this win and is 0 only on the round's first win.
            if (currentGold == 0)
            {
                Main.Win_2.Play();
                Main.Normal_Reverse.Play();
                isHaveRate = true;
            }
        }



        /// <summary>
        /// 播放添加分数动画
        /// </summary>
        ///<param name="gold">添加的金币数量</param>
        private void PlayAddGold(long gold)
        {
            if (tweener != null && tweener.IsActive())
            {
                tweener.Complete();
            }
            double finalGold = currentGold + gold;
            double baseScore = currentGold;
            // Counts from the old total to the new one over 0.6s; currentGold only changes on
            // completion, so a running count-up is completed first.
            tweener = DOTween.To(() => { return baseScore; }, (value) =>
              {
                  Main.Gold.text = GoldHelper.ToCommasNumber((long)value);
              }, finalGold, 0.6f).SetEase(Ease.Linear).OnComplete(() =>
              {
                  currentGold = finalGold;
                  // Stores the label's resting X so later multiplier layout starts from it.
                  InitGoldX = Main.Gold.x;
              });
        }

        /// <summary>
        /// 初始化赢分倍率-'x'的位置
        /// </summary>
        public void InitRate()
        {
            Main.Rate.text = "x";
            //重置金额初始X轴的位置
            InitGoldX = Main.Gold.x;
            // Moves the gold label 23 px left and puts the "x" 2 px right of it, leaving room for
            // the digits AddRate appends.
            Main.Gold.x = InitGoldX - 23f;
            Main.Rate.x = Main.Gold.x + Main.Gold.width + 2f;
        }

        /// <summary>
        /// 播放倍率飞行动画
        /// </summary>
        /// <param name="obj">触发的headGrid</param>
        /// <param name="rate">当前hearGrid的倍率</param>
        public void FlyRate(GObject obj, int rate, bool isFirst = false)
        {
            // Converts the badge's origin into banner coordinates, so the flight starts over the
            // triggering grid cell.
            var startXY = obj.TransformPoint(Vector2.zero, Main.self);
            Main.FlyRate.Rate.scale = Vector2.one * GetScale(rate);
            Main.FlyRate.Rate.text = rate + "x";
            Main.FlyRate.self.alpha = 1;
            Main.FlyRate.self.scale = Vector2.one;
            Main.FlyRate.self.xy = startXY;
            Main.RateFly.SetValue("startValue", startXY.x, startXY.y);
            Main.RateFly.SetValue("stayValue", startXY.x, startXY.y);
            // Only the first badge of a round flies to the gold label; later ones fly to the
            // FlyRate_Pos marker.
            if (isFirst)
            {
                InitFlyEndPos();
                Main.RateFly.SetValue("endValue", FlyEndPos.x, FlyEndPos.y);
            }
            else
            {
                Main.RateFly.SetValue("endValue", Main.FlyRate_Pos.self.x, Main.FlyRate_Pos.self.y);
            }
            Main.RateFly.Play();
        }

        /// <summary>
        /// 初始化倍率飞行结束的位置
        /// </summary>
        private void InitFlyEndPos()
        {
            // Targets a point 75 px left of the gold label's right edge, at the marker's height.
            FlyEndPos = new Vector2(Main.Gold.x + Main.Gold.width - 75f, Main.FlyRate_Pos.self.y);
        }

        /// <summary>
        /// 获取倍率大小
        /// </summary>
        /// <param name="rate">倍数</param>
        /// <returns></returns>
        private float GetScale(int rate)
        {
            // Example: a multiplier of 5 gives 0.4, 25 gives 0.45, and 100 gives 0.5.
            if (rate < 10)
            {
                return 0.4f;
            }
            else if (rate < 50)
            {
                return 0.45f;
            }
            else
            {
                return 0.5f;
            }
        }

        /// <summary>
        /// 增加 倍率
        /// </summary>
        /// <param name="rate">增加的倍率</param>
        public void AddRate(int rate)
        {
            currentRate += rate;
            Main.Rate.text = "x" + currentRate;
            // Shifts the gold 14 px left per digit of the total, since Length - 1 counts only the
            // digits: after adding 5 and 20, "x25" puts the gold 23 + 2 × 14 = 51 px left of
            // InitGoldX.
            Main.Gold.x = InitGoldX - 23f - (Main.Rate.text.Length - 1) * 14;
            Main.RateBig.Play();
        }

        /// <summary>
        /// 倍率飞到指定位置之后使倍率和赢分滑动到中间位置
        /// </summary>
        public void PlayRateOver()
        {
            MusicSoundComponent.Instance.PlaySound("sound_sweet_top_moveCenter", 1);
            // Both labels slide to the centre over 0.2 s before WinOver swaps in the product.
            Main.Gold.TweenMoveX((Main.self.width - Main.Gold.width)/2,0.2f);
            Main.Rate.TweenMoveX((Main.self.width - Main.Rate.width)/2, 0.2f);
            WinOver().Coroutine();
        }

        private async ETVoid WinOver()
        {
            await SlotsHelper.WaitUntilCancel(200L);
            Main.Rate.text = "";
            // Replaces the two labels with the product: a 1,500 win at a total multiplier of 12
            // shows 18,000.
            Main.Gold.text = GoldHelper.ToCommasNumber(currentGold * currentRate);
            await SlotsHelper.WaitUntilCancel((long)(30f * Time.timeScale));
            // Centres the label again because the product text has a new width.
            Main.Gold.x = (Main.self.width - Main.Gold.width) / 2;
            Main.ScoreBig.Play();
        }

        public double GetCurrentGold()
        {
            // Gives only what the multiplier adds on top of the base win: 1,500 × 12 − 1,500 =
            // 16,500.
            return currentGold * currentRate - currentGold;
        }

        public void PlayNormal()
        {
            if (isHaveRate)
            {
                Main.Normal.Play();
                Main.Win_Reverse.Play(()=>
                {
                    // Clears the labels only when the reverse transition ends, so they stay
                    // visible while it plays.
                    Reset();
                });
                RandomTip();
            }
        }

        /// <summary>
        /// 随机一个tip
        /// </summary>
        private void RandomTip()
        {
            // Steps through the tips in order and wraps around: from 5 with five tips, the
            // increment gives 6, which exceeds the count, so the index goes back to 1.
            TipIndex = ++TipIndex > Tips.Count ? 1 : TipIndex;
            Main.icon.url = $"ui://Slots_SweetBonanza@SweetBonanza_NoCompression/Tip_{TipIndex}";
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
            }
            // Only the newest countdown holds a token that has not been cancelled.
            cancellationTokenSource = new CancellationTokenSource();
            CountDownChangeTip(cancellationTokenSource.Token).Coroutine();
        }

        private async ETVoid CountDownChangeTip(CancellationToken cancellation)
        {
            await TimerComponent.Instance.WaitAsync(15000L, cancellation);
            // Re-arms through RandomTip, so the tip advances every 15 seconds while the token
            // stays live.
            RandomTip();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Cancels the tip countdown so it no longer runs against a disposed component.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
