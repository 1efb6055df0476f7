namespace ETHotfix
{
	/// <summary>
	/// Names of the red dots: each [RedDot] class is registered under one, and
	/// RedDotComponent.RequestRedDot asks for it by the same string.
	/// </summary>
	public static class RedDotType
	{
		public const string Activity = "Activity";
		public const string DailyAwardTip = "DailyAwardTip";
		public const string FriendApply = "FriendApply";
		public const string GiveGift = "GiveGift";
		public const string Mail = "Mail";
		public const string OnlineAward = "OnlineAward";
		public const string VIP = "VIP";
	}
}
