namespace ETHotfix
{
	/// <summary>
	/// State of the answer to setting a gift password.
	/// </summary>
	public enum ESetPayCodeState
	{
		Success = 0,
		FormatWrong = 1,
	}
}
