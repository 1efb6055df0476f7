namespace ETHotfix
{
	/// <summary>
	/// M_Mail.State as a mail item shows it: read, or its award received (the numbers of EMailState).
	/// </summary>
	public enum MailState
	{
		Read = EMailState.MarkRead,
		Receiving = EMailState.AlreadyReceived,
	}
}
