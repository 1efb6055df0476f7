// Stand-in for the game server: a world chat message. It joins the world chat and goes to every
// player online, the sender included (CHAT2C_ChatMessage).
using ETHotfix;

namespace Server
{
	public class C2CHAT_ChatMessageHandler : Handler<C2CHAT_ChatMessage, CHAT2C_ChatMessage_Response>
	{
		protected override void Run(ServerSession session, C2CHAT_ChatMessage request, CHAT2C_ChatMessage_Response response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			session.Server.AddWorldChat(new M_ChatMessage_Public
			{
				ChatMessage = new M_ChatMessage { ChatUserInfo = session.Server.ChatUserOf(player), Content = request.Content },
			});
		}
	}
}
