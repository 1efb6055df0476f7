namespace ETHotfix
{
	/// <summary>
	/// Names of the reconnection states ([Reconnection] classes) ReconnectionComponent switches between.
	/// </summary>
	public static class ReconnectionType
	{
		public const string Wait = "Wait";
		public const string Reconnect = "Reconnect";
	}
}
