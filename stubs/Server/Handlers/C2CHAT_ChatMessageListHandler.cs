// Stand-in for the game server: the world chat so far (the newest GameServer.MaxWorldChat messages).
using ETHotfix;

namespace Server
{
	public class C2CHAT_ChatMessageListHandler : Handler<C2CHAT_ChatMessageList, CHAT2C_ChatMessageList>
	{
		protected override void Run(ServerSession session, C2CHAT_ChatMessageList request, CHAT2C_ChatMessageList response)
		{
			response.List.AddRange(session.Server.WorldChat);
		}
	}
}
