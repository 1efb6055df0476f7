// Stand-in for the game server: moving between the lobby (map 1), a room (EServerMapId *_Room_*) and
// a seat at a game's table (*_Game_*, with TableId and Pos). Entering a room pushes its table ids
// (M2C_Server_Tables); a player in its novice period coming into a game that has a novice room
// (*_Room_0) is placed there, the room the answer names. A seat someone else has is refused.
using System;
using ETHotfix;

namespace Server
{
	public class C2G_EnterMapHandler : Handler<C2G_EnterMap, G2C_EnterMap>
	{
		protected override void Run(ServerSession session, C2G_EnterMap request, G2C_EnterMap response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.MapType = request.MapType;
			if (request.MapType == (int) EServerMapId.Lobby)
			{
				session.Server.StandUp(player);
				player.RoomId = 0;
				return;
			}
			if (request.MapType < GameServer.GameMapOf(0))
			{
				int novice = GameServer.GameOfRoom(request.MapType) + 9;
				if (GameServer.GameOfRoom(player.RoomId) != GameServer.GameOfRoom(request.MapType) && LobbyRules.IsNovice(player) && Enum.IsDefined(typeof(EServerMapId), novice))
				{
					response.MapType = novice;
					session.Server.Say($"{session.Name} novice: placed in {(EServerMapId) novice}");
				}
				session.Server.StandUp(player);
				player.RoomId = response.MapType;
				session.Send(new M2C_Server_Tables { Ids = { session.Server.TablesOf(player.RoomId) } });
				return;
			}
			if (!session.Server.Sit(player, request.TableId, request.Pos))
			{
				response.Error = GameServer.ERR_SeatTaken;
			}
		}
	}
}
