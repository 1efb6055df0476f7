namespace ETHotfix
{
	/// <summary>
	/// After every gate login (LoginSdkComponent.OnGameLoginCompleted, also after a reconnect) the
	/// private chat lists are rebuilt and the friends, the blacklist and the unread private messages
	/// asked for, as the login query says they exist.
	/// </summary>
	[Event("OnGameLoginComplete")]
	public class OnGameLoginComplete_ChatEvent : AEvent
	{
		public override void Run()
		{
			ChatHelper.RequestNotAckMsgAndFriendList();
		}
	}
}
