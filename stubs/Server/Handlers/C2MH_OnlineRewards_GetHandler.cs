// Stand-in for the game server: the online reward: the VIP row's gold once the wait is over, three a day; State 1 before.
using ETHotfix;

namespace Server
{
	public class C2MH_OnlineRewards_GetHandler : Handler<C2MH_OnlineRewards_Get, MH2C_OnlineRewards_Get>
	{
		protected override void Run(ServerSession session, C2MH_OnlineRewards_Get request, MH2C_OnlineRewards_Get response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures features = session.Server.FeaturesOf(session);
			if (features.OnlineRemained <= 0 || features.OnlineAwardTime > LobbyFeatures.Now)
			{
				response.State = 1;
			}
			else
			{
				features.OnlineRemained--;
				features.OnlineAwardTime = LobbyFeatures.Now + LobbyFeatures.OnlineWait.Ticks;
				long gold = LobbyRules.Vip(LobbyRules.VipLevel(player.Info.VipExp)).OnlineAward;
				session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(player, RewardSourceType.OnlineRewards, gold) });
			}
			response.Time = features.OnlineAwardTime;
			response.Num = features.OnlineRemained;
		}
	}
}
