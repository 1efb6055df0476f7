namespace ETHotfix
{
	/// <summary>
	/// Window ids returned by WindowComponent.GetWindowId, the numbers of WindowId.
	/// </summary>
	public enum EWindowID
	{
		EWindowID_GiveGift = WindowId.GiveGift,
	}
}
