// Stand-in for the game server: an activity's rank.
using ETHotfix;

namespace Server
{
	public class C2MH_Rank_ActivityHandler : Handler<C2MH_Rank_Activity, MH2C_Rank_Info>
	{
		protected override void Run(ServerSession session, C2MH_Rank_Activity request, MH2C_Rank_Info response)
		{
			LobbyFeatures.Rank(session.Server, session.Server.PlayerOf(session), response, p => p.Info.NGold / 20, 0);
		}
	}
}
