/*
 * Formats rank timestamps and fetches the four ranking kinds from the server. Each request shows
 * the waiting overlay and awaits the reply. On a non-zero Error it hides the overlay and logs;
 * otherwise it passes a clone of the reply to the matching FUIRankComponent SetData_ method, then
 * hides the overlay.
 */
using System;
using ETModel;

namespace ETHotfix
{
	public static class RankHelper
	{
		/// <summary>
		/// Expects "year-month-day": month and day are padded to two digits, so parts "3" and "7"
		/// become "03" and "07" before the localized format is applied, and fewer than three parts
		/// throws.
		/// </summary>
		public static string GetTimeForTitle(string time)
		{
			string[] times = time.Split('-');
			return RankLanguageId.GetActivityTime(times[0], Convert.ToInt32(times[1]).ToString("00"), Convert.ToInt32(times[2]).ToString("00"));
		}

		public static string GetTime(long timeStamp)
		{
			// timeStamp is in .NET ticks, read as UTC and shown in local time as day/month/year
			// hour:minute:second.
			DateTime dt = new DateTime(timeStamp, DateTimeKind.Utc).ToLocalTime();
			return string.Format("{0}/{1}/{2} {3}:{4}:{5}", dt.Day.ToString("00"), dt.Month.ToString("00"), dt.Year.ToString("00"), dt.Hour.ToString("00"), dt.Minute.ToString("00"), dt.Second.ToString("00"));
		}

		public static async ETVoid RequestRankRichAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");

			MH2C_Rank_Info resRank = (MH2C_Rank_Info)await SessionComponent.Instance.Session.Call(new C2MH_Rank_Gold() { }, true);
			if (!resRank.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求C2MH_Rank_Gold失败：{0}", resRank.Error));
				return;
			}

			// This clone is what the rank window caches and later patches.
			Game.Scene.GetComponent<FUIRankComponent>().SetData_RichRank(MessageHelper.Clone(resRank));

			Game.EventSystem.Run("HideWaiting");
		}

		public static async ETVoid RequestRankTotalWinAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");

			MH2C_Rank_Info resRank = (MH2C_Rank_Info)await SessionComponent.Instance.Session.Call(new C2MH_Rank_TotalWin() { }, true);
			if (!resRank.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求C2MH_Rank_TotalWin失败：{0}", resRank.Error));
				return;
			}

			Game.Scene.GetComponent<FUIRankComponent>().SetData_TotalWinRank(MessageHelper.Clone(resRank));

			Game.EventSystem.Run("HideWaiting");
		}

		public static async ETVoid RequestWeekRankWinAsync(int gameId)
		{
			Game.EventSystem.Run("ShowWaitingDefault");

			// Type 1 asks for the weekly list and 2 for the monthly one; gameId 0 is the all-games
			// request.
			MH2C_Rank_Info resRank = (MH2C_Rank_Info)await SessionComponent.Instance.Session.Call(new C2MH_Rank_MaxWin() { Type = 1, GameId = gameId }, true);
			if (!resRank.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求C2MH_Rank_MaxWin失败：{0}", resRank.Error));
				return;
			}

			Game.Scene.GetComponent<FUIRankComponent>().SetData_WeekWinRank(MessageHelper.Clone(resRank), gameId);

			Game.EventSystem.Run("HideWaiting");
		}

		public static async ETVoid RequestMonthRankWinAsync(int gameId)
		{
			Game.EventSystem.Run("ShowWaitingDefault");

			MH2C_Rank_Info resRank = (MH2C_Rank_Info)await SessionComponent.Instance.Session.Call(new C2MH_Rank_MaxWin() { Type = 2, GameId = gameId }, true);
			if (!resRank.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求C2MH_Rank_MaxWin失败：{0}", resRank.Error));
				return;
			}

			Game.Scene.GetComponent<FUIRankComponent>().SetData_MonthWinRank(MessageHelper.Clone(resRank), gameId);

			Game.EventSystem.Run("HideWaiting");
		}
	}
}
