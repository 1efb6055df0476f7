namespace ETHotfix
{
	/// <summary>
	/// State of the account verify answer: 1 when the account has a gift password.
	/// </summary>
	public enum EAccountVerifyState
	{
		HavePayCode = 1,
	}
}
