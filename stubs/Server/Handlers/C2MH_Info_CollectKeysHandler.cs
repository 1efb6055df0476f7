// Stand-in for the game server: the keys collected this week (dropped in the games, PlayTotals), the
// awards taken (their indexes) and when the server's week ends.
using ETHotfix;

namespace Server
{
	public class C2MH_Info_CollectKeysHandler : Handler<C2MH_Info_CollectKeys, MH2C_Info_CollectKeys>
	{
		protected override void Run(ServerSession session, C2MH_Info_CollectKeys request, MH2C_Info_CollectKeys response)
		{
			LobbyFeatures features = session.Server.FeaturesOf(session);
			response.Num = features.KeyCount;
			response.Index.AddRange(features.KeyIndex);
			response.EndTime = session.Server.WeekEnd;
		}
	}
}
