// Stand-in for the game server: relief gold: the VIP row's amount, while some is left today and the player's gold is below the limit.
using ETHotfix;

namespace Server
{
	public class C2G_JJJHandler : Handler<C2G_JJJ, G2C_JJJ>
	{
		protected override void Run(ServerSession session, C2G_JJJ request, G2C_JJJ response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures features = session.Server.FeaturesOf(session);
			VipConfig row = LobbyRules.Vip(LobbyRules.VipLevel(player.Info.VipExp));
			response.TotalNum = LobbyFeatures.ReliefTimes;
			if (features.ReliefRemained <= 0 || player.Info.NGold >= row.reliefGoldLimit)
			{
				response.Error = LobbyFeatures.ERR_ReliefRefused;
				response.RemainedNum = features.ReliefRemained;
				return;
			}
			features.ReliefRemained--;
			player.Info.JjjRemainedNum = features.ReliefRemained;
			response.RemainedNum = features.ReliefRemained;
			response.Rewards = LobbyFeatures.Give(player, RewardSourceType.Jjj, row.reliefGold);
		}
	}
}
