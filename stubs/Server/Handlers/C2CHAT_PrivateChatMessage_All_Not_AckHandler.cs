// Stand-in for the game server: the private messages to the player not acknowledged yet.
using ETHotfix;

namespace Server
{
	public class C2CHAT_PrivateChatMessage_All_Not_AckHandler : Handler<C2CHAT_PrivateChatMessage_All_Not_Ack, CHAT2C_PrivateChatMessage_All_Not_Ack>
	{
		protected override void Run(ServerSession session, C2CHAT_PrivateChatMessage_All_Not_Ack request, CHAT2C_PrivateChatMessage_All_Not_Ack response)
		{
			response.MessageList.AddRange(session.Server.SocialOf(session.AccountId).NotAcked);
		}
	}
}
