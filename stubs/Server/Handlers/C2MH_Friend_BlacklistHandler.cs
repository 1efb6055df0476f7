// Stand-in for the game server: the players the player blocks.
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_BlacklistHandler : Handler<C2MH_Friend_Blacklist, MH2C_Friend_Blacklist>
	{
		protected override void Run(ServerSession session, C2MH_Friend_Blacklist request, MH2C_Friend_Blacklist response)
		{
			foreach (long id in session.Server.SocialOf(session.AccountId).Blacklist)
			{
				response.List.Add(session.Server.RoleOf(session.Server.SocialOf(id)));
			}
		}
	}
}
