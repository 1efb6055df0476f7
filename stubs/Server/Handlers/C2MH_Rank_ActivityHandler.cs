// Stand-in for the game server: an activity's rank: the players' wins on the server day it names
// (Time "year-month-day") in its kind of games (Type an ActivityType, PlayTotals.KindOf).
using System;
using System.Globalization;
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_ActivityHandler : Handler<C2MH_Rank_Activity, MH2C_Rank_Info>
	{
		protected override void Run(ServerSession session, C2MH_Rank_Activity request, MH2C_Rank_Info response)
		{
			bool dated = DateTime.TryParseExact(request.Type?.Time, "yyyy-M-d", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date);
			(long, int) key = (session.Server.DayOf(date), request.Type?.Type ?? 0);
			LobbyFeatures.Rank(session.Server, session.Server.PlayerOf(session), response, p =>
			{
				session.Server.TotalsOf(p).DayWins.TryGetValue(key, out long won);
				return !dated || won == 0 ? null : new M_RankItem { Player = p.ShowInfo(), Score = won, TimeStamp = LobbyFeatures.Now };
			}, 0);
		}
	}
}
