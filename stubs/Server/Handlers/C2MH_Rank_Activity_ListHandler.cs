// Stand-in for the game server: the activity ranks running: the server day's and the day before's of
// two kinds (Time "year-month-day", Type 1 fishing, 2 the other games).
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
				for (int type = 1; type <= 2; type++)
				{
					response.RankActivityTypes.Add(new RankActivityType { Time = $"{date.Year}-{date.Month}-{date.Day}", Type = type });
				}
			}
		}
	}
}
