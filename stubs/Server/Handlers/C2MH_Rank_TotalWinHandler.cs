// Stand-in for the game server: the players whose play has won the most in all: the gold won less the
// gold bet, of those who have played.
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_TotalWinHandler : Handler<C2MH_Rank_TotalWin, MH2C_Rank_Info>
	{
		protected override void Run(ServerSession session, C2MH_Rank_TotalWin request, MH2C_Rank_Info response)
		{
			LobbyFeatures.Rank(session.Server, session.Server.PlayerOf(session), response, p =>
			{
				PlayTotals totals = session.Server.TotalsOf(p);
				return totals.Bet == 0 && totals.Won == 0 ? null : new M_RankItem { Player = p.ShowInfo(), Score = totals.Won - totals.Bet, TimeStamp = LobbyFeatures.Now };
			}, 0);
		}
	}
}
