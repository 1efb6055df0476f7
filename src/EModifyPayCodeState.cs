namespace ETHotfix
{
	/// <summary>
	/// State of the answers to finding or modifying a gift password.
	/// </summary>
	public enum EModifyPayCodeState
	{
		Success = 0,
		PayCodeInCorrect = 1,
	}
}
