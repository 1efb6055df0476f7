// Stand-in for the game server: the player's friends.
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_ListHandler : Handler<C2MH_Friend_List, MH2C_Friend_List>
	{
		protected override void Run(ServerSession session, C2MH_Friend_List request, MH2C_Friend_List response)
		{
			foreach (long id in session.Server.SocialOf(session.AccountId).Friends)
			{
				response.List.Add(session.Server.RoleOf(session.Server.SocialOf(id)));
			}
		}
	}
}
