// Stand-in for the game server: the richest players: the known players by their gold.
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_GoldHandler : Handler<C2MH_Rank_Gold, MH2C_Rank_Info>
	{
		protected override void Run(ServerSession session, C2MH_Rank_Gold request, MH2C_Rank_Info response)
		{
			LobbyFeatures.Rank(session.Server, session.Server.PlayerOf(session), response,
				p => new M_RankItem { Player = p.ShowInfo(), Score = p.Info.NGold, TimeStamp = LobbyFeatures.Now }, 0);
		}
	}
}
