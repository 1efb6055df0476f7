// Stand-in for the game server: the client has the private messages named (by sender and time),
// so they are no longer handed out at login.
using ETHotfix;

namespace Server
{
	public class C2CHAT_PrivateChatMessage_AckHandler : Handler<C2CHAT_PrivateChatMessage_Ack>
	{
		protected override void Run(ServerSession session, C2CHAT_PrivateChatMessage_Ack message)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			foreach (M_PrivateChatMessage_Ack ack in message.List)
			{
				player.NotAcked.RemoveAll(m => m.Message.ChatMessage.ChatUserInfo.Id == ack.AccountId && m.Message.TimeStamp == ack.TimeStamp);
			}
		}
	}
}
