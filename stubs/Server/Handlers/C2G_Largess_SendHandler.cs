// Stand-in for the game server: giving gold to a player. The gold and the fee leave the giver's at
// once (told as a SongLiSend reward of less gold) and the gift waits for the receiver
// (C2G_Largess_Opt). It needs the gift password when one is set, unless it is asked once a login and
// this login gave it already. The receiver gets the record
// (G2C_Largess_Received_Record) and both a private chat message telling of it. State 0: given;
// 1: wrong password; 2: no such player (or the giver); 3: not that much gold to give, today or at
// all.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2G_Largess_SendHandler : Handler<C2G_Largess_Send, G2C_Largess_Send>
	{
		public const int PasswordWrong = 1;
		public const int NoPlayer = 2;
		public const int LessGold = 3;

		protected override void Run(ServerSession session, C2G_Largess_Send request, G2C_Largess_Send response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			SocialPlayer receiver = session.Server.SocialOf(request.ReceivedId);
			response.RemainedGold = player.GiveRemained;
			if (player.GiftPassword != null && !(player.GiftOpenFirstLoginVerify == 1 && player.VerifiedSession == session))
			{
				if (request.Password != player.GiftPassword)
				{
					response.State = PasswordWrong;
					return;
				}
				player.VerifiedSession = session;
			}
			if (receiver == null || receiver == player)
			{
				response.State = NoPlayer;
				return;
			}
			long fee = request.Gold * SocialPlayer.Poundage / 1000;
			if (request.Gold <= 0 || request.Gold > player.GiveRemained || player.Gold - request.Gold - fee < SocialPlayer.KeepGold)
			{
				response.State = LessGold;
				return;
			}
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(session.Server.PlayerOf(session), RewardSourceType.SongLiSend, -(request.Gold + fee)) });
			player.GiveRemained -= request.Gold;
			response.RemainedGold = player.GiveRemained;
			player.GiftHistory.Remove(receiver.AccountId);
			player.GiftHistory.Add(receiver.AccountId);

			SocialGift gift = session.Server.NewGift(player, receiver, request.Gold);
			response.Record = gift.Record;
			session.Server.Push(receiver.AccountId, new G2C_Largess_Received_Record { Records = { gift.Record } });
			session.Server.SendPrivate(player, receiver, "", new M_GiveGift_Info { GiveGiftId = gift.Record.Id, Gold = request.Gold });
		}
	}
}
