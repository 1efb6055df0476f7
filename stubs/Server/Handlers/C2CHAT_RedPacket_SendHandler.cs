// Stand-in for the game server: a red packet to the world chat. Its gold leaves the sender's, which
// the sender is told (a RedPacket reward of less gold); it goes out as a world chat message that
// carries it. State 1: the sender has not the gold (or asks for no gold or no shares).
using ETHotfix;

namespace Server
{
	public class C2CHAT_RedPacket_SendHandler : Handler<C2CHAT_RedPacket_Send, CHAT2C_RedPacket_Send>
	{
		public const int LessKeepGold = 1;

		protected override void Run(ServerSession session, C2CHAT_RedPacket_Send request, CHAT2C_RedPacket_Send response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (request.Count <= 0 || request.Gold < request.Count || player.Gold - request.Gold < SocialPlayer.KeepGold)
			{
				response.State = LessKeepGold;
				return;
			}
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(session.Server.PlayerOf(session), RewardSourceType.RedPacket, -request.Gold) });
			M_RedPacket_Info info = session.Server.NewRedPacket(player, request.Description, request.Count, request.Gold);
			session.Server.AddWorldChat(new M_ChatMessage_Public
			{
				ChatMessage = new M_ChatMessage { ChatUserInfo = session.Server.ChatUserOf(player), Content = info.Description },
				RedPacket = info,
			});
		}
	}
}
