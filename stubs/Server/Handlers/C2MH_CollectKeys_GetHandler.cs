// Stand-in for the game server: a key-collecting award taken: the gold of its CollectKeysConfig row (by
// position), once a week, when the keys collected reach the row's count (its Id); given as
// RewardSourceType.CollectKeysActivity. State 1 else.
using System.Collections.Generic;
using ETHotfix;

namespace Server
{
	public class C2MH_CollectKeys_GetHandler : Handler<C2MH_CollectKeys_Get, MH2C_CollectKeys_Get>
	{
		protected override void Run(ServerSession session, C2MH_CollectKeys_Get request, MH2C_CollectKeys_Get response)
		{
			LobbyFeatures features = session.Server.FeaturesOf(session);
			List<CollectKeysConfig> rows = LobbyRules.Rows<CollectKeysConfig>();
			if (request.Index < 0 || request.Index >= rows.Count || features.KeyIndex.Contains(request.Index) || features.KeyCount < rows[request.Index].Id)
			{
				response.State = 1;
				return;
			}
			features.KeyIndex.Add(request.Index);
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(session.Server.PlayerOf(session), RewardSourceType.CollectKeysActivity, rows[request.Index].Gold) });
		}
	}
}
