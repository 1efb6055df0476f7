/*
 * Non-modal coin-burst overlay that shows a glow, then flies coins toward either the shop or the
 * default gold position. It adds the gold to the user info 1350 ms after showing. The coin child
 * component drives the animation and calls AnimEnd to hide this window when its flight finishes.
 * ShopHideCallBack ends the animation early when the coins were aimed at a shop that is closing.
 */
using System;
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIAwardEffectComponentAwakeSystem : AwakeSystem<FUIAwardEffectComponent>
    {
        public override void Awake(FUIAwardEffectComponent self)
        {
            self.Awake();
        }
    }
    public class FUIAwardEffectComponent : WindowComponent
    {
        private FUIAwardEffect fuiAwardEffect;
        private FUIItem_AwardCoinShowComponent AwardCoinShowComponent;
        private bool isShop;
        public void Awake()
        {
            this.CreateView();
            AwardCoinShowComponent = fuiAwardEffect.AddComponent<FUIItem_AwardCoinShowComponent, FUIItem_AwardCoinShow>(fuiAwardEffect.Coin);
            isShop = false;
        }

        private void CreateView()
        {
            FUIComponent FUIComponent = Game.Scene.GetComponent<FUIComponent>();

            this.fuiAwardEffect = FUIAwardEffect.CreateInstance();
            this.fuiAwardEffect.Name = "AwardEffect";
            this.fuiAwardEffect.MakeFullScreenAndCenter();
            this.IsModel = false;
            this.Window = this.fuiAwardEffect.AddComponent<FUIWindowComponent>();
            FUIComponent.Add(fuiAwardEffect, false);
        }

        public void RefreshInfo(M_Rewards rewards)
        {
            // Each gold entry triggers its own refresh. The animation plays only once, because
            // Show returns early while the window is up, but each call still adds its DiffValue
            // after 1350 ms.
            for (int i = 0; i < rewards.Rewards.Count; i++)
            {
                if (rewards.Rewards[i].Type == EGoodType.EGold)
                {
                    this.ShowWithRefreshGold(rewards.Rewards[i].DiffValue);
                }
            }
        }
        public void ShowWithRefreshGold(long diffGold)
        {
            PlayAwardAndAddGold(diffGold).Coroutine();
        }

        private async ETVoid PlayAwardAndAddGold(long diffGold)
        {
            this.Show();
            await ETModel.TimerComponent.Instance.WaitAsync(1350);
            UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Gold, diffGold);
        }
        public override void Show()
        {
            // This guard keeps a second request from restarting an animation that is already in
            // progress.
            if (this.Window.IsShowing)
            {
                return;
            }
            Reset();
            this.PlayeAnim().Coroutine();
            base.Show();
        }

        private void Reset()
        {
            isShop = false;
            fuiAwardEffect.Coin.Visible = false;
            AwardCoinShowComponent.Reset();

        }

        private async ETVoid PlayeAnim()
        {
            this.fuiAwardEffect.Coin.Visible = true;
            AwardCoinShowComponent.PlayGuang();
            // After the 500 ms glow, the flight target depends on whether the shop window is open
            // at that moment; isShop records that choice for ShopHideCallBack.
            await ETModel.TimerComponent.Instance.WaitAsync(500);
            if (Game.Scene.GetComponent<FUIShopComponent>().Window.IsShowing)
            {
                isShop = true;
                AwardCoinShowComponent.PlayCoinFly(fuiAwardEffect.GObject, FlyGoldTransformComponent.Instance.GetShopPos(fuiAwardEffect.GObject)).Coroutine();
            }
            else
            {
                isShop = false;
                AwardCoinShowComponent.PlayCoinFly(fuiAwardEffect.GObject, FlyGoldTransformComponent.Instance.GetPos(fuiAwardEffect.GObject)).Coroutine();
            }
        }
        public void ShopHideCallBack()
        {
            // Hides only when the running animation targets the shop, so closing the shop does not
            // cut short a flight toward the default position.
            if (this.Window.IsShowing&&isShop)
            {
                this.AnimEnd();
            }
        }
        public void AnimEnd()
        {
            base.Hide();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
