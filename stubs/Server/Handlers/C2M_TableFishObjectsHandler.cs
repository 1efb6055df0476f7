// Stand-in for the game server: a fishing table as the player sits down: who sits where with its
// cannon rate, the background, and the fish lines on screen; then new fish are pushed onto paths
// (M2C_FishLines).
using ETHotfix;

namespace Server
{
	public class C2M_TableFishObjectsHandler : Handler<C2M_TableFishObjects, M2C_TableFishObjects>
	{
		protected override void Run(ServerSession session, C2M_TableFishObjects request, M2C_TableFishObjects response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.TableId == 0)
			{
				response.Error = GameServer.ERR_NotInRoom;
				return;
			}
			M_Role_Show_Info[] seats = session.Server.SeatsAt(player.TableId);
			for (int pos = 0; pos < seats.Length; pos++)
			{
				if (seats[pos] != null)
				{
					response.Players.Add(new DeskFishRole { Pos = pos, ShowInfo = seats[pos], PbNB1 = 1 });
				}
			}
			response.Setting = new TableSetting { Bg = 0 };
			FishTable table = session.Server.FishTableOf(player);
			if (table.Lines.Count == 0)
			{
				session.Server.NewFishLines(player, 2);
			}
			response.Lines.AddRange(table.Lines);
			M2C_FishLines push = new M2C_FishLines();
			push.Lines.AddRange(session.Server.NewFishLines(player, 2));
			session.Send(push);
		}
	}
}
