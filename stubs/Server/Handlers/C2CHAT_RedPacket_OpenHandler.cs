// Stand-in for the game server: opening a red packet gives the player one share of what is left
// (to their gold, told as a RedPacket reward). State 0: a share taken; 1: none left; 2: no such
// packet; 3: the player took one before. The packet comes back as it is now.
using ETHotfix;

namespace Server
{
	public class C2CHAT_RedPacket_OpenHandler : Handler<C2CHAT_RedPacket_Open, CHAT2C_RedPacket_Open>
	{
		public const int Gone = 1;
		public const int Invalid = 2;
		public const int HaveGet = 3;

		protected override void Run(ServerSession session, C2CHAT_RedPacket_Open request, CHAT2C_RedPacket_Open response)
		{
			if (!session.Server.RedPackets.TryGetValue(request.Id, out M_RedPacket_Info info))
			{
				response.State = Invalid;
				return;
			}
			response.Info = info;
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			foreach (M_RedPacket_Role_Info taken in info.Infos)
			{
				if (taken.Info.Id == player.AccountId)
				{
					response.State = HaveGet;
					return;
				}
			}
			if (info.RemainingCount <= 0)
			{
				response.State = Gone;
				return;
			}
			long share = session.Server.NextShare(info);
			info.RemainingCount -= 1;
			info.RemainingGold -= share;
			info.Infos.Add(new M_RedPacket_Role_Info { Info = session.Server.ChatUserOf(player), RedPacketGold = share });
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(session.Server.PlayerOf(session), RewardSourceType.RedPacket, share) });
		}
	}
}
