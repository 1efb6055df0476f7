// Stand-in for the game server: the monthly card's minimum fund: the card 2 holder below its gold is topped up to it once a day.
using ETHotfix;

namespace Server
{
	public class C2MH_MinimumFund_GetHandler : Handler<C2MH_MinimumFund_Get, MH2C_MinimumFund_Get>
	{
		protected override void Run(ServerSession session, C2MH_MinimumFund_Get request, MH2C_MinimumFund_Get response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures features = session.Server.FeaturesOf(session);
			long gold = LobbyRules.Row<MonthlyCardConfig>(2).MiniGold;
			if (!CanGet(player, features))
			{
				response.State = 1;
				return;
			}
			features.MinimumFundGot = true;
			player.Info.IsCanGetMinimumFund = false;
			LobbyFeatures.Give(player, RewardSourceType.MinimumFund, gold - player.Info.NGold);
			response.Gold = player.Info.NGold;
		}

		/// <summary>Whether the player holds the super card, has not had the fund today and is below its gold (the profile's IsCanGetMinimumFund at login).</summary>
		public static bool CanGet(LobbyPlayer player, LobbyFeatures features)
		{
			return player.Info.TimeStamp2 > LobbyFeatures.Now && !features.MinimumFundGot && player.Info.NGold < LobbyRules.Row<MonthlyCardConfig>(2).MiniGold;
		}
	}
}
