// Stand-in for the game server: the golden wealth activity: running (State 0), its three jackpots,
// the week's wins (the known players' and a few made from the player's gold) and the biggest.
using System;
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_GoldenWealth_InfoHandler : Handler<C2MH_GoldenWealth_Info, MH2C_GoldenWealth_Info>
	{
		protected override void Run(ServerSession session, C2MH_GoldenWealth_Info request, MH2C_GoldenWealth_Info response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.JP.Add(10000000);
			response.JP.Add(75000000);
			response.JP.Add(500000000);
			long gold = Math.Max(player.Info.NGold, 1000);
			for (int i = 0; i < 4; i++)
			{
				M_Role_Show_Info shown = i == 0? player.ShowInfo() : new M_Role_Show_Info { Id = 900000 + i, Name = $"Player {i}", Pic = (i + 1).ToString(), Vip = i };
				response.List.Add(new M_GoldenWealth_Item
				{
					Player = shown, JPType = i % 3 + 1, GoldenWealthCount = i + 1, WinScore = gold / (10 * (i + 1)),
					TimeStamp = LobbyFeatures.Now - TimeSpan.FromHours(i * 5).Ticks,
				});
			}
			response.WeekMost = response.List.OrderByDescending(item => item.WinScore).First();
		}
	}
}
