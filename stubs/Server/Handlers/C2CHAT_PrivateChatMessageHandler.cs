// Stand-in for the game server: a private chat message, passed on to the player it is for and back
// to the sender (CHAT2C_PrivateChatMessage; see GameServer.SendPrivate). A message to no account
// goes nowhere.
using ETHotfix;

namespace Server
{
	public class C2CHAT_PrivateChatMessageHandler : Handler<C2CHAT_PrivateChatMessage>
	{
		protected override void Run(ServerSession session, C2CHAT_PrivateChatMessage message)
		{
			SocialPlayer sender = session.Server.SocialOf(session.AccountId);
			SocialPlayer receiver = session.Server.SocialOf(message.AccountId);
			if (sender == null || receiver == null || receiver == sender)
			{
				return;
			}
			session.Server.SendPrivate(sender, receiver, message.Content, null);
		}
	}
}
