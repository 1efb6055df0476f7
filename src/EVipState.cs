namespace ETHotfix
{
	/// <summary>
	/// Pages of the lobby top bar's VIP controller.
	/// </summary>
	public enum EVipState
	{
		HaveVip = 0,
		NoVip = 1,
	}
}
