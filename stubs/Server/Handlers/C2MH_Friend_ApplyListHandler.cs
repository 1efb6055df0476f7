// Stand-in for the game server: the players who asked to be the player's friend.
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_ApplyListHandler : Handler<C2MH_Friend_ApplyList, MH2C_Friend_ApplyList>
	{
		protected override void Run(ServerSession session, C2MH_Friend_ApplyList request, MH2C_Friend_ApplyList response)
		{
			foreach (long id in session.Server.SocialOf(session.AccountId).Applicants)
			{
				response.List.Add(session.Server.RoleOf(session.Server.SocialOf(id)));
			}
		}
	}
}
