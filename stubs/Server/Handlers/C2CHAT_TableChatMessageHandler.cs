// Stand-in for the game server: a chat message at a game table comes back to the sender as the
// table's chat (CHAT2C_TableChatMessage); who else sits at the table is the games' to know.
using System;
using ETHotfix;

namespace Server
{
	public class C2CHAT_TableChatMessageHandler : Handler<C2CHAT_TableChatMessage>
	{
		protected override void Run(ServerSession session, C2CHAT_TableChatMessage message)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			session.Send(new CHAT2C_TableChatMessage
			{
				TableId = message.TableId,
				Message = new M_ChatMessage_TimeStamp
				{
					ChatMessage = new M_ChatMessage { ChatUserInfo = session.Server.ChatUserOf(player), Content = message.Content },
					TimeStamp = DateTime.UtcNow.Ticks,
				},
			});
		}
	}
}
