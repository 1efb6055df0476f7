namespace ETHotfix
{
	/// <summary>
	/// UserInfo.GiftPasswordState: 1 when a gift password is set.
	/// </summary>
	public enum ETPayCodeState
	{
		SetPassWord = 1,
	}
}
