namespace ETHotfix
{
	/// <summary>
	/// State of a gift bag claim answer; 0 is success as in the other answers.
	/// </summary>
	public enum EGetGiftBagState
	{
		ETGetGiftBagSuccess = 0,
	}
}
