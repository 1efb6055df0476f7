namespace ETHotfix
{
	/// <summary>
	/// State of the answer to changing a gift password.
	/// </summary>
	public enum EChangePayCodeState
	{
		Success = 0,
	}
}
