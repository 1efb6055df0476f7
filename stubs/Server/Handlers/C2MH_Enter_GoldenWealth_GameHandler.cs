// Stand-in for the game server: golden wealth's Go: locked (State 1) below the level the client's tip
// names (Tip_Lv14UnLockGame), else a seat at a free table of the room it plays in, Fish_BNCF's VIP
// room, the first whose screen shows golden wealth (InGameRoomInfoComponent: not a normal room).
using ETHotfix;

namespace Server
{
	public class C2MH_Enter_GoldenWealth_GameHandler : Handler<C2MH_Enter_GoldenWealth_Game, MH2C_Enter_GoldenWealth_Game>
	{
		public const int Level = 14;

		public const int Room = (int) EServerMapId.Fish_BNCF_Room_2;

		protected override void Run(ServerSession session, C2MH_Enter_GoldenWealth_Game request, MH2C_Enter_GoldenWealth_Game response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (Progress.Level(player.Info.Exp) < Level)
			{
				response.State = 1;
				return;
			}
			if (!session.Server.SitAnywhere(player, Room))
			{
				response.Error = GameServer.ERR_NoFreeSeat;
				return;
			}
			response.GameId = GameServer.GameOfRoom(Room);
			response.MapType = GameServer.GameMapOf(Room);
			response.TableId = player.TableId;
			response.Pos = player.Pos;
		}
	}
}
