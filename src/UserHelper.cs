namespace ETHotfix
{
	/// <summary>
	/// Player kinds as the gate's user info (PlayerType) numbers them.
	/// </summary>
	public static class UserHelper
	{
		public enum EPlayerType
		{
			/// <summary>An agent: gives gold without a daily limit.</summary>
			Proxy = 1,
		}
	}
}
