// Stand-in for the game server: the daily free gold of the monthly card, discount gift bag, rank and
// golden wealth screens (EDailyAward_Type 1 to 4): each once a server day, the amount the client's
// buttons show (LobbyHelper.FreeGoldCount), given as RewardSourceType.DailyFreeGold. Taken already
// today, or of no such type: no gold.
using ETHotfix;

namespace Server
{
	public class C2MH_DailyReward_Tip_GetHandler : Handler<C2MH_DailyReward_Tip_Get, MH2C_DailyReward_Tip_Get>
	{
		protected override void Run(ServerSession session, C2MH_DailyReward_Tip_Get request, MH2C_DailyReward_Tip_Get response)
		{
			LobbyFeatures features = session.Server.FeaturesOf(session);
			if (request.Type < 1 || request.Type > 4 || features.FreeGoldTaken.Contains(request.Type))
			{
				return;
			}
			features.FreeGoldTaken.Add(request.Type);
			response.Gold = LobbyHelper.FreeGoldCount;
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(session.Server.PlayerOf(session), RewardSourceType.DailyFreeGold, response.Gold) });
		}
	}
}
