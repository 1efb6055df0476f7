// Stand-in for the game server: the activity ranks running: the server day's and the day before's of
// each kind of games (Time "year-month-day", Type an ActivityType of games, 1 to 7).
using System;
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_Activity_ListHandler : Handler<C2MH_Rank_Activity_List, MH2C_Rank_Activity_List>
	{
		protected override void Run(ServerSession session, C2MH_Rank_Activity_List request, MH2C_Rank_Activity_List response)
		{
			for (int day = 0; day < 2; day++)
			{
				DateTime date = session.Server.DateOf(session.Server.Today - day);
				for (int type = (int) ActivityType.EActBn; type <= (int) ActivityType.EActPaman; type++)
				{
					response.RankActivityTypes.Add(new RankActivityType { Time = $"{date.Year}-{date.Month}-{date.Day}", Type = type });
				}
			}
		}
	}
}
