// Stand-in for the game server: the players who won the most in all.
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_TotalWinHandler : Handler<C2MH_Rank_TotalWin, MH2C_Rank_Info>
	{
		protected override void Run(ServerSession session, C2MH_Rank_TotalWin request, MH2C_Rank_Info response)
		{
			LobbyFeatures.Rank(session.Server, session.Server.PlayerOf(session), response, p => p.Info.NGold / 10, 0);
		}
	}
}
