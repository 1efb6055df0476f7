namespace ETHotfix
{
	/// <summary>
	/// WebConfig.TestOrder: 1 lets purchases go through the test order instead of the store.
	/// </summary>
	public enum ETMarketTest
	{
		TestOrderOpen = 1,
	}
}
