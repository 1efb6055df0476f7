/*
 * Wraps the client side of the shop's order requests to the server. Each request first shows the
 * waiting view, and error responses hide it and log the error code. ProductOrderAsync sends a
 * store receipt for verification and, when the server reports success outside test mode, confirms
 * the pending store purchase. CodapayOrderAsync obtains a transaction id and opens the payment
 * page in the browser. RequestOrder and a successful TestOrderAsync leave the waiting view up, and
 * G2C_OrderHandler hides it when a G2C_Order arrives.
 */
using ETModel;
namespace ETHotfix
{
    using System;
    using UnityEngine;
    using UnityEngine.Purchasing;

    /// <summary>
    /// 商城工具类
    /// </summary>
    public static class ShopHelper
    {
        /// <summary>
        /// 请求 商城购买记录
        /// </summary>
        /// <returns></returns>
        public static async ETVoid RequestRecordAsync()
        {
            // 打开等待界面
            Game.EventSystem.Run("ShowWaitingDefault");

            // Only the error code is checked; the returned records are not used here.
            G2C_Order_Records response =
                (G2C_Order_Records) await SessionComponent.Instance.Session.Call(new C2G_Order_Records());
            if (response.Error != 0)
            {
                // 关闭等待界面
                Game.EventSystem.Run("HideWaiting");

                Log.Error($"G2C_Order_Records：{response.Error}");
                return;
            }

            // 关闭等待界面
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 请求订单
        /// </summary>
        public static void RequestOrder()
        {
            // 打开等待界面
            Game.EventSystem.Run("ShowWaitingDefault");
            
            // The message is sent and no response is awaited, so the waiting view stays open until
            // G2C_OrderHandler hides it.
            SessionComponent.Instance.Session.Send(new C2G_Order());
        }
        
        /// <summary>
        /// 请求测试订单
        /// </summary>
        public static async ETVoid TestOrderAsync(int orderId,string productId)
        {
            // 打开等待界面
            Game.EventSystem.Run("ShowWaitingDefault");
            
            G2C_Order_Test response =
                (G2C_Order_Test) await SessionComponent.Instance.Session.Call(new C2G_Order_Test(){OrderId = orderId,ProductId=productId});
            // On success nothing else happens here, and the waiting view stays open for the order
            // result message.
            if (response.Error != 0)
            {
                // 关闭等待界面
                Game.EventSystem.Run("HideWaiting");

                Log.Error($"G2C_Order_Test：{response.Error}");
                return;
            }
        }
        
        /// <summary>
        /// 请求 购买物品服务端验签
        /// </summary>
        /// <param name="transactionID">订单ID</param>
        /// <param name="packageName">包名</param>
        /// <param name="purchaseToken">购买凭证</param>
        /// <param name="productId">产品ID</param>
        /// <param name="payChannel">支付渠道</param>
        public static async ETVoid ProductOrderAsync(string transactionID, string packageName, string purchaseToken, string productId,EPayChannel payChannel)
        {
            
            // 打开等待界面
            Game.EventSystem.Run("ShowWaitingDefault");
            G2C_Order_Product response =
                (G2C_Order_Product) await SessionComponent.Instance.Session.Call(new C2G_Order_Product()
                {
                    TransactionID = transactionID,
                    PackageName = packageName,
                    PurchaseToken = purchaseToken,
                    ProductId = productId,
                    PayChannel = (int) payChannel,
                });
            if (response.Error != 0)
            {
                // 关闭等待界面
                Game.EventSystem.Run("HideWaiting");

                Log.Error($"G2C_Order_Product：{response.Error}");
                return;
            }
            
            // State 1 means the order was already submitted and is waiting to be consumed, so a
            // repeat-order tip is shown; state 2 means verified. Other values do nothing, and on
            // success this method does not hide the waiting view.
            if (response.State == 1)
            {
                // 已经提交验证（等待消耗）
                FUITipComponent.Instance.ShowView(TipLanguageId.RepeatOrder);
            }
            else if (response.State == 2)
            {
                // 成功
                if (WebConfigComponent.Instance.WebConfig.TestOrder != 0)
                {
                    // Outside test mode, the verified purchase is confirmed on the platform's
                    // store. G2C_OrderHandler does the same for results pushed by the server, and
                    // a second confirmation for the same id finds no entry.
                    if (Define.IsAndroid)
                    {
                        // 发送验证给谷歌
                        Game.Scene.GetComponent<PaySdkComponent>().ConfirmPendingPurchase("Google", transactionID);
                    }
                    else if (Define.IsIos)
                    {
                        // 发送验证给Apple
                        Game.Scene.GetComponent<PaySdkComponent>().ConfirmPendingPurchase("Apple", transactionID);
                    }
                }
            }
        }

        /// <summary>
        /// 请求 codapay 的订单
        /// </summary>
        /// <param name="productId">移动端产品id</param>
        /// <param name="payType">支付方式</param>
        /// <returns></returns>
        public static async ETVoid CodapayOrderAsync(string productId, int payType)
        {
            // 打开等待界面
            Game.EventSystem.Run("ShowWaitingDefault");

            G2C_CodapayOrder_Product response =
                (G2C_CodapayOrder_Product) await SessionComponent.Instance.Session.Call(new C2G_CodapayOrder_Product()
                {
                    PackageName = Application.identifier,
                    ProductId = productId,
                    PayType = payType
                });
            if (response.Error != 0)
            {
                // 关闭等待界面
                Game.EventSystem.Run("HideWaiting");

                Log.Error($"G2C_CodapayOrder_Product：{response.Error}");
                return;
            }
            // A TxnId of 0 or -1 is treated as failure, so the failure tip is shown instead of
            // opening the page.
            if(response.TxnId.Equals("0") || response.TxnId.Equals("-1"))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.PayFail);
            }
            else
            {
                // The returned transaction id is placed in the query string of the mobile-web
                // payment page, which opens outside the app.
                string url =
                    $"https://airtime.codapayments.com/airtime/begin?type=3&txn_id={response.TxnId}&browser_type=mobile-web";
                Application.OpenURL(url);
            }
            
            
            // Runs for both outcomes above; only the error path returns earlier, after hiding the
            // view itself.
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 将发送订单的信息发送给Facebook的统计
        /// </summary>
        /// <param name="accoutId"> 当前游戏账号</param>
        /// <param name="oderAccountId">当前付费账号</param>
        /// <param name="transactionID"></param>
        /// <param name="productId"></param>
        public static void OrderProblem(string accoutId,string oderAccountId, string transactionID,string productId)
        {
        }
    }
}
