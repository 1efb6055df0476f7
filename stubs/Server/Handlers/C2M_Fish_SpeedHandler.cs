// Stand-in for the game server: a player's speed turned on or off, passed on to the other players at the table (M2C_Fish_Speed).
using ETHotfix;

namespace Server
{
	public class C2M_Fish_SpeedHandler : Handler<C2M_Fish_Speed>
	{
		protected override void Run(ServerSession session, C2M_Fish_Speed message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			session.Server.SendToOthersAtTable(player, new M2C_Fish_Speed { RoleId = player.Info.NPlayerId, IsOpen = message.IsOpen });
		}
	}
}
