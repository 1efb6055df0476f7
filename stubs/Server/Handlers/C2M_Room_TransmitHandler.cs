// Stand-in for the game server: a player's message to the table (JSON with its EventId and the
// sender's RoleId, as the client writes it), passed on as it is to the other players at the table
// (M2C_Room_Transmit).
using ETHotfix;

namespace Server
{
	public class C2M_Room_TransmitHandler : Handler<C2M_Room_Transmit>
	{
		protected override void Run(ServerSession session, C2M_Room_Transmit message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			session.Server.SendToOthersAtTable(player, new M2C_Room_Transmit { Msg = message.Msg });
		}
	}
}
