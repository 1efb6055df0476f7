// Stand-in for the game server: a player's cannon rate, passed on to the other players at the table (M2C_Fish_Pb).
using ETHotfix;

namespace Server
{
	public class C2M_Fish_PbHandler : Handler<C2M_Fish_Pb>
	{
		protected override void Run(ServerSession session, C2M_Fish_Pb message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.TableId == 0)
			{
				return;
			}
			foreach (ServerSession other in session.Server.OthersAtTable(player))
			{
				other.Send(new M2C_Fish_Pb { RoleId = player.Info.NPlayerId, Nb1Pb = message.Nb1Pb });
			}
		}
	}
}
