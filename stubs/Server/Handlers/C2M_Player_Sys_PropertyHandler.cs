// Stand-in for the game server: the gold of each player seated at the player's table (the roulette
// asks it at every round's start, to bring the other seats' gold up to date).
using ETHotfix;

namespace Server
{
	public class C2M_Player_Sys_PropertyHandler : Handler<C2M_Player_Sys_Property, M2C_Player_Sys_Property>
	{
		protected override void Run(ServerSession session, C2M_Player_Sys_Property request, M2C_Player_Sys_Property response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			foreach (LobbyPlayer seated in session.Server.PlayersAt(player.TableId))
			{
				response.Items.Add(new C2M_Sys_Items { Id = seated.Info.NPlayerId, Gold = seated.Info.NGold });
			}
		}
	}
}
