// Stand-in for the game server: the biggest wins of the week (Type 1) or the month (2), of a game or of
// all (GameId 0): each player's biggest win of the server's week or month, with its game, time and
// times its bet; a slots II round's row carries the round's spins, which the rank plays back.
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_MaxWinHandler : Handler<C2MH_Rank_MaxWin, MH2C_Rank_Info>
	{
		protected override void Run(ServerSession session, C2MH_Rank_MaxWin request, MH2C_Rank_Info response)
		{
			LobbyFeatures.Rank(session.Server, session.Server.PlayerOf(session), response,
				p => GameServer.WinItem(p, session.Server.BestWin(p, request.Type == 1, request.GameId)), request.GameId);
		}
	}
}
