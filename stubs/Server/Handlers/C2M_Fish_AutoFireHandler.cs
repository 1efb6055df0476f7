// Stand-in for the game server: a player's auto fire turned on or off, passed on to the other players at the table (M2C_Fish_AutoFire).
using ETHotfix;

namespace Server
{
	public class C2M_Fish_AutoFireHandler : Handler<C2M_Fish_AutoFire>
	{
		protected override void Run(ServerSession session, C2M_Fish_AutoFire message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			session.Server.SendToOthersAtTable(player, new M2C_Fish_AutoFire { RoleId = player.Info.NPlayerId, BAutoFire = message.BAutoFire });
		}
	}
}
