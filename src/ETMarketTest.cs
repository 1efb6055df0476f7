namespace ETHotfix
{
	/// <summary>
	/// WebConfig.TestOrder: 0 turns test orders on (the other screens compare it with 0).
	/// </summary>
	public enum ETMarketTest
	{
		TestOrderOpen = 0,
		TestOrderClose = 1,
	}
}
