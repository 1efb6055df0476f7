// Stand-in for the game server: the friend settings: Type 1 takes no messages from strangers,
// Type 2 no friend requests (Value 1 on, 0 off), kept in the profile.
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_SettingHandler : Handler<C2MH_Friend_Setting>
	{
		public const int RejectStrangersMessage = 1;
		public const int RejectFriendApply = 2;

		protected override void Run(ServerSession session, C2MH_Friend_Setting message)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (message.Type == RejectStrangersMessage)
			{
				player.RejectStrangersMessage = message.Value == 1;
			}
			else if (message.Type == RejectFriendApply)
			{
				player.RejectFriendApply = message.Value == 1;
			}
		}
	}
}
