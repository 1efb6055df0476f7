/*
 * Handles server order messages. For a verified order, G2C_OrderHandler shows the reward and
 * updates the gift bag or card state tied to its product id. Outside test mode it also confirms
 * the pending store purchase and reports the sale amount. An unverified order only closes the
 * waiting view, and C_OrderFinishHandler accepts its message and does nothing.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_OrderHandler : AMHandler<G2C_Order>
    {
        protected override async ETTask Run(Session session, G2C_Order message)
        {
            await ETTask.CompletedTask;
            
            Game.EventSystem.Run("HideWaiting");
            
            if (message.IsVerifySuccess)
            {
                // The message is cloned before its Reward is passed on.
                Game.EventSystem.Run("ShowView_Award",MessageHelper.Clone(message).Reward);
                //是否是第一次购买首充礼包
                if(message.ProductId.Equals("joker.product.giftbag.1")||message.ProductId.Equals("joker.product.en.giftbag.1") ||message.ProductId.Equals("joker.product.ios.giftbag.1"))
                {
                    // The flag check means RefreshGiftBag fires only when the bit is set for the
                    // first time.
                    if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
                    {
                        UserInfoComponent.Instance.UserInfo.GiftBag |= (int) EGiftBagType.FirstCharge;
                        Game.EventSystem.Run("RefreshGiftBag");
                    }
                }
                else if(message.ProductId.Contains("giftbag.discount"))
                {
                    Game.EventSystem.Run("RefreshDiscountGiftBag",MessageHelper.Clone(message));
                }
                else if(message.ProductId.Contains("giftbag.monthly")||message.ProductId.Contains("giftbag.weekly"))
                {
                    Game.EventSystem.Run("RefreshMonthlyCard");
                }
                
                // TestOrder 0 marks test orders, which have no store purchase to confirm and no
                // sale to report.
                if(WebConfigComponent.Instance.WebConfig.TestOrder != 0)
                {
                    if (Define.IsAndroid)
                    {
                        // 发送验证给谷歌
                        Game.Scene.GetComponent<PaySdkComponent>().ConfirmPendingPurchase("Google", message.TransactionID);
                    }
                    else if (Define.IsIos)
                    {
                        // 发送验证给Apple
                        Game.Scene.GetComponent<PaySdkComponent>().ConfirmPendingPurchase("Apple", message.TransactionID);
                    }

                    IConfig[] configs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(AdjustOrderConfig));
                    // Only the first config whose Point matches the product id is reported.
                    foreach (AdjustOrderConfig informationConfig in configs)
                    {
                        if (message.ProductId.Equals(informationConfig.Point))
                        {
                            //Adjust购买事件参数
                            AdjustHelper.SetEvent(informationConfig.Amount, informationConfig.Currency);
                            break;
                        }
                    }
                }
            }

            return;
        }
    }
    
  /**
   * 订单结果处理
   * */
    [MessageHandler]
    public class C_OrderFinishHandler : AMHandler<C_OrderFinish>
    {
        protected override ETTask Run(Session session, C_OrderFinish message)
        {
            return ETTask.CompletedTask;
        }
    }
}
