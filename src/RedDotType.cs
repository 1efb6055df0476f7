namespace ETHotfix
{
	/// <summary>
	/// The red dot names: [RedDot] classes register under them, and RedDotComponent.RequestRedDot
	/// is asked by the same strings.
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
