// Stand-in for the game server: quick start seats the player at the first free seat of the room it
// is in and answers the game's map, the table and the seat; a novice room (the game's + 9) only
// while the player's novice period lasts (its end, at the client's novice dialog, leaves the game and
// asks a quick start: refused, the player stays at the room screen to pick another room).
using ETHotfix;

namespace Server
{
	public class C2G_Quick_StartHandler : Handler<C2G_Quick_Start, G2C_Quick_Start>
	{
		protected override void Run(ServerSession session, C2G_Quick_Start request, G2C_Quick_Start response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.RoomId == 0)
			{
				response.Error = GameServer.ERR_NotInRoom;
				return;
			}
			if (player.RoomId % 10 == 9 && !LobbyRules.IsNovice(player))
			{
				response.Error = GameServer.ERR_NotInRoom;
				return;
			}
			if (!session.Server.SitAnywhere(player, player.RoomId))
			{
				response.Error = GameServer.ERR_NoFreeSeat;
				return;
			}
			response.MapType = GameServer.GameMapOf(player.RoomId);
			response.TableId = player.TableId;
			response.Pos = player.Pos;
		}
	}
}
