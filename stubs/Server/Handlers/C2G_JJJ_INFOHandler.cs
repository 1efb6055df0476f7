// Stand-in for the game server: the relief gold left today and the gold below which it is given (the VIP row's).
using ETHotfix;

namespace Server
{
	public class C2G_JJJ_INFOHandler : Handler<C2G_JJJ_INFO, G2C_JJJ_INFO>
	{
		protected override void Run(ServerSession session, C2G_JJJ_INFO request, G2C_JJJ_INFO response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures features = session.Server.FeaturesOf(session);
			response.RemainedNum = features.ReliefRemained;
			response.TotalNum = LobbyFeatures.ReliefTimes;
			response.GoldLimit = (int) LobbyRules.Vip(LobbyRules.VipLevel(player.Info.VipExp)).reliefGoldLimit;
		}
	}
}
