/*
 * Reports a revenue event with the given amount and currency to the Adjust SDK, under a fixed
 * event token.
 */
using ETModel;

namespace ETHotfix
{
	public static class AdjustHelper
	{
		/// <summary>
		/// 设置Adjust事件
		/// </summary>
		/// <param name="amount">金额</param>
		/// <param name="currency">币种</param>
		public static void SetEvent(int amount,string currency)
		{
			com.adjust.sdk.AdjustEvent adjustEvent = new com.adjust.sdk.AdjustEvent("YOUR_ADJUST_EVENT_TOKEN");
			adjustEvent.setRevenue(amount,currency);
			com.adjust.sdk.Adjust.trackEvent(adjustEvent);
		}
	}
}
