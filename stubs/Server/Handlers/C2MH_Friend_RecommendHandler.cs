// Stand-in for the game server: players to befriend: other accounts, not friends, not blocked.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_RecommendHandler : Handler<C2MH_Friend_Recommend, MH2C_Friend_Recommend>
	{
		public const int Count = 5;

		protected override void Run(ServerSession session, C2MH_Friend_Recommend request, MH2C_Friend_Recommend response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			foreach (SocialPlayer other in session.Server.SocialPlayers.Where(p => p != player && !player.Friends.Contains(p.AccountId)
					&& !player.Blacklist.Contains(p.AccountId)).Take(Count))
			{
				response.List.Add(session.Server.RoleOf(other));
			}
		}
	}
}
