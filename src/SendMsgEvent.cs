namespace ETHotfix
{
	/// <summary>
	/// Event ids the fishing cannons raise by name elsewhere: the broke player's gift bag, and the
	/// reset of the idle-quit countdown after a shot.
	/// </summary>
	public static class SendMsgEvent
	{
		public const string AutoPopupBrokeGiftBag = "AutoPopupBrokeGiftBag";
		public const string HideGameOutTimeQuit = "HideGameOutTimeQuit";
	}
}
