/*
 * Sends the activity requests for online rewards, golden wealth, key collecting and rank
 * activities, and passes the replies on to shared user and activity state or to UI components.
 * Each method shows a waiting indicator, awaits one server call, and checks Error. On a nonzero
 * Error it hides the indicator, logs and returns. Otherwise it applies the reply and then hides
 * the indicator. Each method returns ETVoid, and callers start it with Coroutine() without
 * awaiting it.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using ETModel;
using static ETHotfix.MessageOpcode;

namespace ETHotfix
{
	public static class ActivityHelper
	{

		//领取在线奖励
		public static async ETVoid RequestGetOnlineAward()
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_OnlineRewards_Get info = (MH2C_OnlineRewards_Get)await SessionComponent.Instance.Session.Call(new C2MH_OnlineRewards_Get());
			if (info.Error != 0)
			{
				// HideWaiting has to run on this early return as well as at the end, or the
				// waiting indicator stays on screen.
				Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
				Log.Error($"请求C2MH_OnlineRewards_Get失败：{info.Error}");
				return;
			}
			// A nonzero State means the reward cannot be claimed now, so the user sees a failure
			// tip and the stored online award time and count keep their values.
			if (info.State != 0)
			{
				FUITipComponent.Instance.ShowView(TreasureLanguageId.FailCondition);
			}
			else
			{
				// The server sends the next claim time and the remaining claims. The
				// null-conditional call refreshes the weal window only if it is in the scene.
				UserInfoComponent.Instance.OnlineAwardTime = info.Time;
				UserInfoComponent.Instance.OnlineRemainTimes = info.Num;
				Game.Scene.GetComponent<FUIWealComponent>()?.RefreshOnlineState();
			}
			
			Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
		}

		//请求黄金财富信息
		public static async ETVoid RequestGoldenWealthInfoAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_GoldenWealth_Info info = (MH2C_GoldenWealth_Info)await SessionComponent.Instance.Session.Call(new C2MH_GoldenWealth_Info());
			if (!info.Error.Equals(0))
			{
				Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
                Log.Error($"C2MH_GoldenWealth_Info失败：{info.Error}");
				return;
			}
			// The reply is cloned before it is handed to the UI, so the UI gets its own copy of
			// the message.
			Game.Scene.GetComponent<FUIActivityComponent>()?.SetGoldenWealthData(MessageHelper.Clone(info));
			Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
		}
		
		//请求集卡活动信息
		public static async ETVoid RequestCollectKeyInfoAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_Info_CollectKeys info = (MH2C_Info_CollectKeys)await SessionComponent.Instance.Session.Call(new C2MH_Info_CollectKeys());
			if (!info.Error.Equals(0))
			{
				Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
				Log.Error($"C2MH_Info_CollectKeys失败：{info.Error}");
				return;
			}

			// Only State 0 updates CollectKeyInfo. Any other State changes nothing and only hides
			// the indicator.
			if (info.State == 0)
			{
				ActivityInfoComponent.Instance.CollectKeyInfo.EndTime = info.EndTime;
				ActivityInfoComponent.Instance.CollectKeyInfo.TotalKeyCount = info.Num;
				// new List copies the indices, so HaveGetIndex does not share the message's
				// collection. CalcCollectKeyInfo runs after all three fields are set.
				ActivityInfoComponent.Instance.CollectKeyInfo.HaveGetIndex = new List<int>(info.Index);
				ActivityInfoComponent.Instance.CalcCollectKeyInfo();
				Game.Scene.GetComponent<FUIWealComponent>()?.SetCollectKeyData(true);
			}

			Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
		}

		#region 排行榜
		// 请求获取活动列表
		public static async ETVoid RequestRankActivityListAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_Rank_Activity_List info = (MH2C_Rank_Activity_List)await SessionComponent.Instance.Session.Call(new C2MH_Rank_Activity_List());
			if (!info.Error.Equals(0))
			{
				Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
				Log.Error($"请求C2MH_Rank_Activity_List失败：{info.Error}");
				return;
			}
			// There is no null check here, so FUIActivityComponent must exist in the scene when
			// the reply arrives.
			Game.Scene.GetComponent<FUIActivityComponent>().SetData_ActivityList(MessageHelper.Clone(info).RankActivityTypes.ToList());
			Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
		}

		// 请求活动排名
		public static async ETVoid RequestRankActivityAsync(RankActivityType type)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			// The requested type is passed back with the reply so the receiver can show and cache
			// the ranking under that activity.
			MH2C_Rank_Info info = (MH2C_Rank_Info)await SessionComponent.Instance.Session.Call(new C2MH_Rank_Activity() { Type = type});
			if (!info.Error.Equals(0))
			{
				Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
				Log.Error($"请求C2MH_Rank_Activity失败：{info.Error}");
				return;
			}
			Game.Scene.GetComponent<FUIActivityComponent>().SetData_ActivityRank(MessageHelper.Clone(info), type);
			Game.EventSystem.Run(EventIdTypeConstHotfix.HideWaiting);
		}

		#endregion 
	}
}
