// Stand-in for the game server: what the player has, asked at login so that the client fetches
// only lists that are not empty: friends, blacklist, friend requests, gifts and mails waiting; and
// the daily free gold not yet taken today (EDailyAward_Type 1 to 4).
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_Login_QueryHandler : Handler<C2MH_Login_Query, MH2C_Login_Query>
	{
		protected override void Run(ServerSession session, C2MH_Login_Query request, MH2C_Login_Query response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (player == null)
			{
				return;
			}
			LobbyFeatures features = session.Server.FeaturesOf(session);
			response.MailList = features.Mails.Count > 0;
			response.DailyRewardTipInfo.AddRange(Enumerable.Range(1, 4).Except(features.FreeGoldTaken));
			response.FriendList = player.Friends.Count > 0;
			response.FriendBlacklist = player.Blacklist.Count > 0;
			response.FriendApplyList = player.Applicants.Count > 0;
			response.LargessRecord = session.Server.Gifts.Values.Any(g => g.ReceiverId == player.AccountId && g.Record.Type == SocialGift.Untreated);
		}
	}
}
