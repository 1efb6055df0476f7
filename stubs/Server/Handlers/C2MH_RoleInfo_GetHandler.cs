// Stand-in for the game server: a player's profile as the asking player sees it (friend and
// blacklist state); no Info for an id no account has.
using ETHotfix;

namespace Server
{
	public class C2MH_RoleInfo_GetHandler : Handler<C2MH_RoleInfo_Get, MH2C_RoleInfo_Get>
	{
		protected override void Run(ServerSession session, C2MH_RoleInfo_Get request, MH2C_RoleInfo_Get response)
		{
			SocialPlayer player = session.Server.SocialOf(request.AccountId);
			if (player != null)
			{
				response.Info = session.Server.RoleInfoOf(player, session.Server.SocialOf(session.AccountId));
			}
		}
	}
}
