// Stand-in for the game server: the receiver takes (Opt 2: the gold is theirs, and comes as a
// reward) or refuses (Opt 1: it goes back to the giver, told as a SongLiCancel reward if online) a
// gift. State 0: done; else the state the gift already had (1 refused, 2 taken), or 2 for a gift that
// is not the player's to take.
using ETHotfix;

namespace Server
{
	public class C2G_Largess_OptHandler : Handler<C2G_Largess_Opt, G2C_Largess_Opt>
	{
		public const int Refuse = 1;
		public const int Accept = 2;

		protected override void Run(ServerSession session, C2G_Largess_Opt request, G2C_Largess_Opt response)
		{
			response.Opt = request.Opt;
			if (!session.Server.Gifts.TryGetValue(request.RecordId, out SocialGift gift) || gift.ReceiverId != session.AccountId)
			{
				response.State = SocialGift.Accepted;
				response.Record = new Largess_Record { Id = request.RecordId, SenderInfo = new M_Role_Base_Info() };
				return;
			}
			response.Record = gift.Record;
			if (gift.Record.Type != SocialGift.Untreated)
			{
				response.State = gift.Record.Type;
				return;
			}
			SocialPlayer receiver = session.Server.SocialOf(gift.ReceiverId);
			if (request.Opt == Accept)
			{
				gift.Record.Type = SocialGift.Accepted;
				session.Server.GiveGold(session.Server.PlayerOf(session), gift.Record.Count);
				response.Rewards = new M_Rewardss
				{
					Rewardss =
					{
						new M_Rewards
						{
							Type = RewardSourceType.SongLiReceived,
							Rewards = { new M_Reward { Type = EGoodType.EGold, DiffValue = gift.Record.Count, FinalValue = receiver.Gold } },
						}
					}
				};
			}
			else
			{
				gift.Record.Type = SocialGift.Refused;
				M_Rewardss back = LobbyFeatures.Give(session.Server.LobbyPlayerOf(gift.SenderId), RewardSourceType.SongLiCancel, gift.Record.Count);
				session.Server.Push(gift.SenderId, new G2C_Rewardss_Actor_Message { Rewardss = back });
			}
		}
	}
}
