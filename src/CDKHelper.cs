/*
 * Sends a redeem code to the server and reports the outcome with a tip, keeping a waiting overlay
 * up while the call is pending.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static class CDKHelper
    {
        public static async ETVoid RequesetCDKExchangeAsync(string cdk)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_CDK_Exchange response =
                (MH2C_CDK_Exchange) await SessionComponent.Instance.Session.Call(new C2MH_CDK_Exchange() {CDK = cdk}, true);
            // A non-zero Error skips the tips, and the overlay must be hidden here because this
            // return bypasses the final HideWaiting.
            if (response.Error != 0)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error("兑换失败C2MH_CDK_Exchange："+response.Error);
                return;
            }

            // State 0, 1 and 2 map to the success, repeat and invalid tips; any other State shows
            // no tip.
            if (response.State == 0)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.CDKSuccess);
            }
            else if (response.State == 1)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.CDKRepeat);
            }
            else if(response.State==2)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.CDKInvalid);
            }
            Game.EventSystem.Run("HideWaiting");
        }
    }
}
