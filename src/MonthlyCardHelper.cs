/*
 * Holds the network requests and once-per-day checks for the monthly-card windows. Requests go
 * through SessionComponent and check Error first. On failure they log the error and hide the
 * waiting indicator; on success they write user data or call into the open window. The daily
 * checks keep one PlayerPrefs key per feature and player, holding the local date of the server
 * clock.
 */
using System;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public static class MonthlyCardHelper
	{
		/// <summary>
		/// 请求半月卡信息
		/// </summary>
		public static async ETVoid RequestMonthlyInfoAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			var info = (MH2C_MonthlyCard_Info)await SessionComponent.Instance.Session.Call(new C2MH_MonthlyCard_Info());
			// A nonzero error returns early, leaving the stored timestamps as they were.
			if (!info.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error($"C2MH_MonthlyCard_Info：{info.Error}");
				return;
			}

			// TimeStamp1 to TimeStamp3 are the expiry ticks that
			// FUIMonthlyCardDailyGetComponent.SetRemainingDays reads for the normal, super and
			// week cards.
			UserInfoComponent.Instance.UserInfo.TimeStamp1 = info.Clone().TimeStamp1;
			UserInfoComponent.Instance.UserInfo.TimeStamp2 = info.Clone().TimeStamp2;
			UserInfoComponent.Instance.UserInfo.TimeStamp3 = info.Clone().TimeStamp3;
			Game.Scene.GetComponent<FUIMonthlyCardComponent>()?.SetMonthlyInfo();
			Game.EventSystem.Run("HideWaiting");
		}

		/// <summary>
		/// 是否显示半月卡
		/// </summary>
		public static bool GetIsShowMonthlyCard()
		{
			// Stored value is the last local date the card was shown. "0" is the default when
			// nothing has been saved yet.
			string key = Game.Scene.GetComponent<PlayerPrefsComponent>()
					.Load<string>("MonthlyCard_Today" + UserInfoComponent.Instance.UserInfo.NPlayerId, "0");
			DateTime dateTime = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc).ToLocalTime();
			// Fields are not zero-padded, so month 3 day 7 becomes "_3_7" at the end. The same
			// format must be used in every writer of this key.
			string n = dateTime.Year + "_" + dateTime.Month + "_" + dateTime.Day;
			if (key.Equals(n))
			{
				return false;
			}

			// Calling this records today as shown, so it returns true at most once per local day
			// per player and is not a read-only check.
			Game.Scene.GetComponent<PlayerPrefsComponent>()
					.Save<string>("MonthlyCard_Today" + UserInfoComponent.Instance.UserInfo.NPlayerId, n);
			return true;
		}

		/// <summary>
		/// 保存是否显示半月卡
		/// </summary>
		public static void SaveIsShowMonthlyCard()
		{
			DateTime dateTime = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc).ToLocalTime();
			string n = dateTime.Year + "_" + dateTime.Month + "_" + dateTime.Day;
			Game.Scene.GetComponent<PlayerPrefsComponent>().
					Save<string>("MonthlyCard_Today"
									+ UserInfoComponent.Instance.UserInfo.NPlayerId, n);
		}

		/// <summary>
		/// 是否显示半月卡免费
		/// </summary>
		public static bool GetIsShowMonthlyCardMiniFunc()
		{
			// Same once-per-day rule as GetIsShowMonthlyCard, with its own key so the minimum-fund
			// popup is counted separately.
			string key = Game.Scene.GetComponent<PlayerPrefsComponent>()
					.Load<string>("MonthlyCardMiniFunc_Today" + UserInfoComponent.Instance.UserInfo.NPlayerId, "0");
			DateTime dateTime = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc).ToLocalTime();
			string n = dateTime.Year + "_" + dateTime.Month + "_" + dateTime.Day;
			if (key.Equals(n))
			{
				return false;
			}

			Game.Scene.GetComponent<PlayerPrefsComponent>()
					.Save<string>("MonthlyCardMiniFunc_Today" + UserInfoComponent.Instance.UserInfo.NPlayerId, n);
			return true;
		}

		/// <summary>
		/// 是否显示每日领取界面
		/// </summary>
		public static bool GetIsShowMonthlyCardDailyGet()
		{
			// Same once-per-day rule with its own key for the daily-get popup.
			string key = Game.Scene.GetComponent<PlayerPrefsComponent>()
					.Load<string>("MonthlyCardDayGet_Today" + UserInfoComponent.Instance.UserInfo.NPlayerId, "0");
			DateTime dateTime = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc).ToLocalTime();
			string n = dateTime.Year + "_" + dateTime.Month + "_" + dateTime.Day;
			if (key.Equals(n))
			{
				return false;
			}

			Game.Scene.GetComponent<PlayerPrefsComponent>()
					.Save<string>("MonthlyCardDayGet_Today" + UserInfoComponent.Instance.UserInfo.NPlayerId, n);
			return true;
		}

		/// <summary>
		/// 请求每日领取
		/// </summary>
		public static async ETVoid RequestMonthlyCardDailyGetAsync()
		{
			var info = (MH2C_MonthlyCard_Daily_Get)await SessionComponent.Instance.Session.Call(new C2MH_MonthlyCard_Daily_Get());
			if (!info.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error($"C2MH_MonthlyCard_Daily_Get：{info.Error}");
				return;
			}

			// State 1 is treated as a failed claim: it shows a tip and closes the window. Any
			// other state marks the owned cards as claimed.
			if (info.State == 1)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GetAwardFail);
				Game.Scene.GetComponent<FUIMonthlyCardDailyGetComponent>().Hide();
			}
			else
			{
				Game.Scene.GetComponent<FUIMonthlyCardDailyGetComponent>().GetSucessCallBack();
			}
		}

		/// <summary>
		/// 请求最低基金发放额度
		/// </summary>
		public static async ETVoid RequestMinimumFundGetAsync()
		{
			var info = (MH2C_MinimumFund_Get)await SessionComponent.Instance.Session.Call(new C2MH_MinimumFund_Get());
			if (!info.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error($"C2MH_MinimumFund_Get：{info.Error}");
				return;
			}

			// On success the amount is passed to the minimum-fund window, if it still exists,
			// which stores the difference and starts its count-up.
			if (info.State == 1)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GetAwardFail);
			}
			else
			{
				Game.Scene.GetComponent<FUIMonthlyCardMiniMumFundComponent>()?.SetGold(info.Gold);
			}
		}

		/// <summary>
		/// 请求购买半月卡
		/// </summary>
		public static async ETVoid RequestBuyMonthlyCardAsync(string PricingPoint)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			var info = (MH2C_GiftBag_Query)await SessionComponent.Instance.Session.
					Call(new C2MH_GiftBag_Query() { ProductId = PricingPoint });
			if (info.Error != ErrorCode.ERR_Success)
			{
				Log.Error("C2MH_GiftBag_Query：" + info.Error);
				Game.EventSystem.Run("HideWaiting");
				return;
			}

			// State 0 is treated as not yet bought. A TestOrder value of 0 sends a test order
			// instead of the store payment. A platform that is neither Android nor iOS falls
			// through without paying.
			if (info.State == 0)
			{
				if (WebConfigComponent.Instance.WebConfig.TestOrder == 0)
				{
					ShopHelper.TestOrderAsync(111, PricingPoint).Coroutine();
				}
				else if (Define.IsAndroid)
				{
					Game.Scene.GetComponent<PaySdkComponent>().Pay("Google", PricingPoint);
				}
				else if (Define.IsIos)
				{
					Game.Scene.GetComponent<PaySdkComponent>().Pay("Apple", PricingPoint);
				}
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.haveBuy);
			}

			// Reached on every path after a successful query, so the waiting indicator shown at
			// the start is always hidden.
			Game.EventSystem.Run("HideWaiting");
		}
	}
}
