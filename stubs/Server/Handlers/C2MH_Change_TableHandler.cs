// Stand-in for the game server: changing table moves the seated player to a free seat at another
// table of its room.
using ETHotfix;

namespace Server
{
	public class C2MH_Change_TableHandler : Handler<C2MH_Change_Table, MH2C_Change_Table>
	{
		protected override void Run(ServerSession session, C2MH_Change_Table request, MH2C_Change_Table response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.TableId == 0)
			{
				response.Error = GameServer.ERR_NotInRoom;
				return;
			}
			if (!session.Server.SitAnywhere(player, player.RoomId, player.TableId))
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
