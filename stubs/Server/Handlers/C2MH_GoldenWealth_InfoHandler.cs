// Stand-in for the game server: the golden wealth activity: running (State 0), its three jackpots (the
// pools of C2MH_GoldenWealth_JPHandler.cs, fed by the bets of its rooms x10, x100, x1000), and
// the week's wins in its game (the one its Go enters, C2MH_Enter_GoldenWealth_Game): each player's
// biggest win there this server week, with the jackpot of the room it was won in (its rate index:
// 1 x10, 2 x100, 3 x1000) and when; the biggest of them.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_GoldenWealth_InfoHandler : Handler<C2MH_GoldenWealth_Info, MH2C_GoldenWealth_Info>
	{
		protected override void Run(ServerSession session, C2MH_GoldenWealth_Info request, MH2C_GoldenWealth_Info response)
		{
			for (int rate = 1; rate <= 3; rate++)
			{
				response.JP.Add(session.Server.GoldenWealthJP(rate));
			}
			foreach (LobbyPlayer player in session.Server.LobbyPlayers)
			{
				WinRecord win = session.Server.BestWin(player, true, GameServer.GameOfRoom(C2MH_Enter_GoldenWealth_GameHandler.Room));
				if (win != null)
				{
					response.List.Add(new M_GoldenWealth_Item
					{
						Player = player.ShowInfo(), JPType = LobbyRules.Row<RoomConfig>(win.RoomId).RoomRateIndex, WinScore = win.Win, TimeStamp = win.Time,
					});
				}
			}
			response.WeekMost = response.List.OrderByDescending(item => item.WinScore).FirstOrDefault();
		}
	}
}
