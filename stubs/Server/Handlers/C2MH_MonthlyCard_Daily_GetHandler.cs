// Stand-in for the game server: the day's gold of the monthly cards held: State 1 when none is held or it was taken today.
using ETHotfix;

namespace Server
{
	public class C2MH_MonthlyCard_Daily_GetHandler : Handler<C2MH_MonthlyCard_Daily_Get, MH2C_MonthlyCard_Daily_Get>
	{
		protected override void Run(ServerSession session, C2MH_MonthlyCard_Daily_Get request, MH2C_MonthlyCard_Daily_Get response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures features = session.Server.FeaturesOf(session);
			long now = LobbyFeatures.Now;
			long gold = 0;
			long[] ends = { player.Info.TimeStamp1, player.Info.TimeStamp2, player.Info.TimeStamp3 };
			for (int i = 0; i < ends.Length; i++)
			{
				if (ends[i] > now)
				{
					gold += LobbyRules.Row<MonthlyCardConfig>(i + 1).Gold_Daily;
				}
			}
			if (gold == 0 || features.DailyCardGot)
			{
				response.State = 1;
				return;
			}
			features.DailyCardGot = true;
			player.Info.IsCanGetMonthlyCardDaily = 0;
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(player, RewardSourceType.MonthlyDaily, gold) });
		}
	}
}
