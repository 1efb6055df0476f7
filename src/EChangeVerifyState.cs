namespace ETHotfix
{
	/// <summary>
	/// State of the answer to changing how the gift password is asked for.
	/// </summary>
	public enum EChangeVerifyState
	{
		Success = 0,
	}
}
