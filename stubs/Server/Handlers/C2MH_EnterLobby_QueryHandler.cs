// Stand-in for the game server: what the lobby asks on entering; here, the gifting fee (per mille)
// and the gold the player may still give today; the online reward's time and count and the keys
// collected, the discount boxes opened lately (LobbyFeatures).
using ETHotfix;

namespace Server
{
	public class C2MH_EnterLobby_QueryHandler : Handler<C2MH_EnterLobby_Query, MH2C_EnterLobby_Query>
	{
		protected override void Run(ServerSession session, C2MH_EnterLobby_Query request, MH2C_EnterLobby_Query response)
		{
			LobbyFeatures features = session.Server.FeaturesOf(session);
			response.OnlineAwardTime = features.OnlineAwardTime;
			response.OnlineRemainTimes = features.OnlineRemained;
			response.CollectKeyNum = features.KeyCount;
			response.CollectKeyIndex.AddRange(features.KeyIndex);
			response.CollectKeyEndTime = session.Server.WeekEnd;
			response.GiftBagDiscountRecordInfo.AddRange(LobbyFeatures.DiscountRecords(session.Server));
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (player == null)
			{
				return;
			}
			response.LargessPoundage = SocialPlayer.Poundage;
			response.LargessRemainedGold = player.GiveRemained;
		}
	}
}
