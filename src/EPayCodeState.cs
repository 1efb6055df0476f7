namespace ETHotfix
{
	/// <summary>
	/// UserInfo.GiftPasswordState: 0 when no gift password is set.
	/// </summary>
	public enum EPayCodeState
	{
		NoHave = 0,
	}
}
