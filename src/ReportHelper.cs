/*
 * Server calls behind the report window. Each one shows the waiting indicator, sends its request,
 * and hides the indicator on both success and error. A fetched profile goes to
 * FUIReportComponent.SetUserInfo if that window exists, and a report answered with State 0 shows a
 * success tip and hides the window.
 */
using System.Collections.Generic;
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public static class ReportHelper
    {
        public static async ETVoid RequestPlayerInfoAsync(long playerId)
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            var response = (MH2C_RoleInfo_Get) await SessionComponent.Instance.Session.Call(
                new C2MH_RoleInfo_Get()
                {
                    AccountId = playerId
                });
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"C2MH_RoleInfo_Get：{response.Error}");
                return;
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
            Game.Scene.GetComponent<FUIReportComponent>()?.SetUserInfo(response.Info.BaseInfo);
        }

        public static async ETVoid RequestReportPlayerAsync(long playerId, List<int> type, string dec)
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            // The collection initializer uses RepeatedField's Add overload for a sequence, copying
            // every index from the list.
            var response = (MH2C_Report_Player) await SessionComponent.Instance.Session.Call(
                new C2MH_Report_Player()
                {
                    AccountId = playerId,
                    Type = new RepeatedField<int>() {type},
                    Description = dec
                });
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"C2MH_Report_Player：{response.Error}");
                return;
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
            // Any non-zero State shows nothing and leaves the report window open.
            if (response.State == 0)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.ReportSuccess);
                Game.Scene.GetComponent<FUIReportComponent>()?.Hide();
            }
        }
    }
}
