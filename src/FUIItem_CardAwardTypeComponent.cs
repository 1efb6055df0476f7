/*
 * Shows one card-type reward row. SetWin stores and shows the amount and starts two looping blink
 * animations; PlayWin then counts the shown amount down to zero over five seconds. The first
 * cancellation source covers the light loop and the countdown, and the second covers the number
 * blink. StopLight can therefore end the number blink alone, while StopAnim ends the rest and
 * resets the row.
 */
using System;
using System.Threading;
using ETModel;
using DG.Tweening;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_CardAwardTypeComponentAwakeSystem: AwakeSystem<FUIItem_CardAwardTypeComponent>
    {
        public override void Awake(FUIItem_CardAwardTypeComponent self)
        {
            self.Awake();
        }
    }
    
    // PAMAN牌型奖励对象组件
    
    public class FUIItem_CardAwardTypeComponent: ItemPoolComponent<FUIItem_CardAwardTypeComponent>
    {
        FUIItem_CardType item_cardAwardType;
        public CancellationTokenSource cancellationTokenSource = null;  // 金币变化中断用
        public CancellationTokenSource cancellationTokenSource_1 = null;  // 载入规则中断用
        public void Awake()
        {
            item_cardAwardType = this.GetParent<FUIItem_CardType>();
            this.Init();
        }
        /// <summary>
        /// Takes a pooled view for obj, attaches it to parent, then takes this component from the
        /// pool on that view.
        /// </summary>
        public static FUIItem_CardAwardTypeComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            FUIItem_CardType fuiCardType = FUIItem_CardType.GetFromPool(obj);
            fuiCardType.Parent = parent;
            return ItemPoolComponent<FUIItem_CardAwardTypeComponent>.GetFromPool(fuiCardType);
        }

        // 初始化
        public void Init()
        {
            item_cardAwardType.state.selectedIndex = 0;
            item_cardAwardType.scoreText.visible = true;

            isLight = false;
            isLightNum = false;
            
            item_cardAwardType.scoreText.text = "-";
            item_cardAwardType.Visible = true;
            GoldNum = 0;
        }

        bool isLight = false;
        bool isLightNum = false;
        public long GoldNum;
        // 赢分
        public void SetWin(long goldNum)
        {
            this.GoldNum = goldNum;
            // Both previous loops are cancelled before new sources are made, so a repeated SetWin
            // does not stack blink loops.
            cancellationTokenSource_1?.Cancel();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource_1 = new CancellationTokenSource();
            cancellationTokenSource = new CancellationTokenSource();
            item_cardAwardType.state.selectedIndex = 1;
            GoldHelper.SetGold(item_cardAwardType.scoreText, goldNum);
            isLight = true;
            isLightNum = true;
            StartLight(cancellationTokenSource.Token).Coroutine();
            StartNum(cancellationTokenSource_1.Token).Coroutine();
        }

        public void PlayWin()
        {
            // Needs SetWin to have run first, since that call creates cancellationTokenSource.
            this.PlayGoldChange(cancellationTokenSource.Token).Coroutine();
        }

        /// <summary>
        /// Waits 500 ms, then replays the light every 750 ms until isLight is cleared or the token
        /// is cancelled.
        /// </summary>
        public async ETVoid StartLight(CancellationToken cancellationToken)
        {
            await TimerComponent.Instance.WaitAsync(500, cancellationToken);
            while (isLight)
            {
                item_cardAwardType.light_Transition.Play();
                await TimerComponent.Instance.WaitAsync(750, cancellationToken);
            }
        }

        public async ETVoid StartNum(CancellationToken cancellationToken)
        {
            await TimerComponent.Instance.WaitAsync(500, cancellationToken);
            while (isLightNum)
            {
                item_cardAwardType.num_Transition.Play();
                await TimerComponent.Instance.WaitAsync(750, cancellationToken);
            }
        }
        public void StopLight()
        {
            this.cancellationTokenSource_1?.Cancel();
            this.cancellationTokenSource_1 = null;
            isLightNum = false;
            item_cardAwardType.num_Transition.Stop();
            item_cardAwardType.scoreText.visible = true;
        }
        public async ETVoid PlayGoldChange(CancellationToken cancellationToken)
        {
            Tweener tweener = null;
            bool bTure = true;
            double score = this.GoldNum;

            // Cancellation kills the running tween and ends the loop.
            cancellationToken.Register(() =>
            {
                tweener?.Kill();
                bTure = false;
            });
            while (bTure)
            {
                // Linear tween from GoldNum to 0 over 5 seconds; for example, 1000 reads about 500
                // after 2.5 s, and "-" is shown on completion.
                tweener = DOTween.To(() => score, value =>
                {
                    GoldHelper.SetGold(this.item_cardAwardType.scoreText, (long)(value));
                }, 0, 5).SetEase(Ease.Linear).OnComplete(()=>
                {
                    this.item_cardAwardType.scoreText.text = "-";
                });
                await TimerComponent.Instance.WaitAsync(5000, cancellationToken);
                // After the 5000 ms wait the method cancels its own source, which fires the
                // registration above and ends the loop; StartLight shares that source, so it stops
                // too.
                cancellationTokenSource?.Cancel();
                cancellationTokenSource = null;
            }
        }

        public void StopAnim()
        {
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            // Init clears both flags, so any loop still running ends at its next check.
            this.Init();
            item_cardAwardType.light_Transition.Stop();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            cancellationTokenSource_1?.Cancel();
            cancellationTokenSource_1 = null;
            item_cardAwardType.Dispose();
            item_cardAwardType = null;
        }
    }
}
