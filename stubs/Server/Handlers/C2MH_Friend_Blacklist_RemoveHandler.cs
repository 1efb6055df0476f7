// Stand-in for the game server: unblocking a player.
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_Blacklist_RemoveHandler : Handler<C2MH_Friend_Blacklist_Remove>
	{
		protected override void Run(ServerSession session, C2MH_Friend_Blacklist_Remove message)
		{
			session.Server.SocialOf(session.AccountId).Blacklist.Remove(message.AccountId);
		}
	}
}
