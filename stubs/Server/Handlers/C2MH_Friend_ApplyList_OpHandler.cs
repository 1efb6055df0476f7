// Stand-in for the game server: accepting (Type 1) or refusing (Type 2) a friend request. The
// request leaves the list either way; the asker hears of it (MH2C_Friend_ApplyList_Op_Push) and, on
// accepting, gets the new friend (MH2C_FriendList_Push Type 1). State: 0 done; 1 the asker blocks
// the player; 2 the player blocks the asker; 3 the asker's friend list is full; 4 the player's is.
using ETHotfix;

namespace Server
{
	public class C2MH_Friend_ApplyList_OpHandler : Handler<C2MH_Friend_ApplyList_Op, MH2C_Friend_ApplyList_Op>
	{
		public const int Accept = 1;
		public const int Refuse = 2;

		protected override void Run(ServerSession session, C2MH_Friend_ApplyList_Op request, MH2C_Friend_ApplyList_Op response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			SocialPlayer asker = session.Server.SocialOf(request.AccountId);
			player.Applicants.Remove(request.AccountId);
			if (asker == null)
			{
				return;
			}
			response.Info = session.Server.RoleOf(asker);
			if (request.Type != Accept)
			{
				session.Server.Push(asker.AccountId, new MH2C_Friend_ApplyList_Op_Push { Type = Refuse, Info = session.Server.RoleOf(player) });
				return;
			}
			response.State = asker.Blacklist.Contains(player.AccountId) ? 1
					: player.Blacklist.Contains(asker.AccountId) ? 2
					: asker.Friends.Count >= SocialPlayer.MaxFriendCount ? 3
					: player.Friends.Count >= SocialPlayer.MaxFriendCount ? 4
					: 0;
			if (response.State != 0)
			{
				return;
			}
			if (!player.Friends.Contains(asker.AccountId))
			{
				player.Friends.Add(asker.AccountId);
				asker.Friends.Add(player.AccountId);
			}
			asker.Applicants.Remove(player.AccountId);
			session.Server.Push(asker.AccountId, new MH2C_Friend_ApplyList_Op_Push { Type = Accept, Info = session.Server.RoleOf(player) });
			session.Server.Push(asker.AccountId, new MH2C_FriendList_Push { Type = 1, Info = session.Server.RoleOf(player) });
		}
	}
}
