/*
 * Sends a claim request for one daily award type. If the claim succeeds, that type is taken out of
 * the shared pending-tip list and RefreshDailyAwardTip is raised so views can update.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public static  class DailyAwardTipHelper
	{
		public static IList<int> DailyAwardTip_List { get; set; }

		public static async ETVoid RequestGetAwardAsync(EDailyAward_Type type)
		{
			MH2C_DailyReward_Tip_Get mg2C_DailyReward_Tip_Get =
				(MH2C_DailyReward_Tip_Get) await SessionComponent.Instance.Session.Call(
					new C2MH_DailyReward_Tip_Get() {Type = (int) type});

			if (!mg2C_DailyReward_Tip_Get.Error.Equals(ErrorCode.ERR_Success))
			{
				Log.Error($"请求C2MH_Friend_ApplyList失败：{mg2C_DailyReward_Tip_Get.Error}");
				return;
			}

			// If the list has not been set, the claim still goes out, but nothing is removed and
			// no event is raised.
			if (DailyAwardTip_List != null)
			{
				DailyAwardTip_List.Remove((int) type);
				Game.EventSystem.Run("RefreshDailyAwardTip", type);
			}
		}
	}
}
