namespace ETHotfix
{
	/// <summary>Hotfix event names; each string is its field name.</summary>
	public static class EventIdTypeConstHotfix
	{
		public const string HideWaiting = "HideWaiting";
		public const string RefreshAnonymPlayerRankState = "RefreshAnonymPlayerRankState";
		public const string RefreshDailyAwardTip = "RefreshDailyAwardTip";
	}
}
