// Stand-in for the game server: blocking a player. State 0: blocked (a request from them goes);
// 1: they are a friend, who must be removed first.
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_Blacklist_AddHandler : Handler<C2MH_Friend_Blacklist_Add, MH2C_Friend_Blacklist_Add>
	{
		public const int IsFriend = 1;

		protected override void Run(ServerSession session, C2MH_Friend_Blacklist_Add request, MH2C_Friend_Blacklist_Add response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (player.Friends.Contains(request.AccountId))
			{
				response.State = IsFriend;
				return;
			}
			if (session.Server.SocialOf(request.AccountId) != null && !player.Blacklist.Contains(request.AccountId))
			{
				player.Blacklist.Add(request.AccountId);
			}
			player.Applicants.Remove(request.AccountId);
		}
	}
}
