// Stand-in for the game server: the activity ranks running.
using System;
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_Activity_ListHandler : Handler<C2MH_Rank_Activity_List, MH2C_Rank_Activity_List>
	{
		protected override void Run(ServerSession session, C2MH_Rank_Activity_List request, MH2C_Rank_Activity_List response)
		{
			foreach (RankActivityType type in Enum.GetValues(typeof(RankActivityType)))
			{
				response.RankActivityTypes.Add(type);
			}
		}
	}
}
