// Stand-in for the game server: a player's cannon rate, kept for those who sit down later and passed on to the other players at the table (M2C_Fish_Pb).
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
			session.Server.FishPlayerOf(player).Rate = message.Nb1Pb;
			session.Server.SendToOthersAtTable(player, new M2C_Fish_Pb { RoleId = player.Info.NPlayerId, Nb1Pb = message.Nb1Pb });
		}
	}
}
