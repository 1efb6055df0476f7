// Stand-in for the game server: straight into a game (the one asked for, else the one played
// last), at a free seat of its first room.
using ETHotfix;

namespace Server
{
	public class C2MH_Enter_RecentGameHandler : Handler<C2MH_Enter_RecentGame, MH2C_Enter_RecentGame>
	{
		protected override void Run(ServerSession session, C2MH_Enter_RecentGame request, MH2C_Enter_RecentGame response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			int gameId = request.GameId != 0 ? request.GameId : player.Info.RecentEnterGameId;
			int roomId = gameId + 1;
			if (gameId == 0 || !System.Enum.IsDefined(typeof(EServerMapId), roomId) || !session.Server.SitAnywhere(player, roomId))
			{
				response.Error = GameServer.ERR_NoFreeSeat;
				return;
			}
			response.GameId = gameId;
			response.MapType = GameServer.GameMapOf(roomId);
			response.TableId = player.TableId;
			response.Pos = player.Pos;
		}
	}
}
