// Stand-in for the game server: a chat message at a game table goes to the players seated at that
// table, the sender with them, as the table's chat (CHAT2C_TableChatMessage).
using System;
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2CHAT_TableChatMessageHandler : Handler<C2CHAT_TableChatMessage>
	{
		protected override void Run(ServerSession session, C2CHAT_TableChatMessage message)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			CHAT2C_TableChatMessage chat = new CHAT2C_TableChatMessage
			{
				TableId = message.TableId,
				Message = new M_ChatMessage_TimeStamp
				{
					ChatMessage = new M_ChatMessage { ChatUserInfo = session.Server.ChatUserOf(player), Content = message.Content },
					TimeStamp = DateTime.UtcNow.Ticks,
				},
			};
			session.Send(chat);
			long tableId = session.Server.PlayerOf(session).TableId;
			foreach (LobbyPlayer other in session.Server.LobbyPlayers.Where(p => tableId != 0 && p.TableId == tableId && p.Info.NPlayerId != session.AccountId))
			{
				session.Server.Push(other.Info.NPlayerId, chat);
			}
		}
	}
}
