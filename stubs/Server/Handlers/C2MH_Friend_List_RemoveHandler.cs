// Stand-in for the game server: ending a friendship, on both sides; the other player hears of it
// (MH2C_FriendList_Push Type 2).
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_List_RemoveHandler : Handler<C2MH_Friend_List_Remove>
	{
		protected override void Run(ServerSession session, C2MH_Friend_List_Remove message)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			SocialPlayer other = session.Server.SocialOf(message.AccountId);
			if (other == null)
			{
				return;
			}
			session.Server.RemoveFriend(player, other);
			session.Server.Push(other.AccountId, new MH2C_FriendList_Push { Type = 2, Info = session.Server.RoleOf(player) });
		}
	}
}
