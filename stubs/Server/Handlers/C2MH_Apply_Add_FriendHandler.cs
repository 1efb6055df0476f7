// Stand-in for the game server: asking a player to be a friend. The request joins theirs (pushed to
// them if online: MH2C_Apply_Add_Friend_Push). State (Tip_FriendState_<n>): 0 asked; 1 already
// friends; 2 the player blocks them; 3 their friend list is full; 4 the asker's is; 5 they block
// the asker or take no requests. Asking again, or asking no account, changes nothing.
using ETHotfix;

namespace Server
{
	public class C2MH_Apply_Add_FriendHandler : Handler<C2MH_Apply_Add_Friend, MH2C_Apply_Add_Friend>
	{
		public const int AlreadyFriends = 1;
		public const int InSelfBlack = 2;
		public const int OtherFriendMax = 3;
		public const int SelfFriendMax = 4;
		public const int Refused = 5;

		protected override void Run(ServerSession session, C2MH_Apply_Add_Friend request, MH2C_Apply_Add_Friend response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			SocialPlayer other = session.Server.SocialOf(request.AccountId);
			if (other == null || other == player)
			{
				return;
			}
			response.State = player.Friends.Contains(other.AccountId) ? AlreadyFriends
					: player.Blacklist.Contains(other.AccountId) ? InSelfBlack
					: other.Friends.Count >= SocialPlayer.MaxFriendCount ? OtherFriendMax
					: player.Friends.Count >= SocialPlayer.MaxFriendCount ? SelfFriendMax
					: other.Blacklist.Contains(player.AccountId) || other.RejectFriendApply ? Refused
					: 0;
			if (response.State != 0 || other.Applicants.Contains(player.AccountId))
			{
				return;
			}
			other.Applicants.Add(player.AccountId);
			session.Server.Push(other.AccountId, new MH2C_Apply_Add_Friend_Push { Info = session.Server.RoleOf(player) });
		}
	}
}
