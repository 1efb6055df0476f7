namespace ETHotfix
{
	/// <summary>
	/// The platform a discount notice is for (the client's channel: 1 Android, 2 iOS).
	/// </summary>
	public enum MatchType
	{
		IOS = 2,
	}
}
