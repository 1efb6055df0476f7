// Stand-in for the game server: a red packet as it is now, who took what. State 1: no such packet.
using ETHotfix;

namespace Server
{
	public class C2CHAT_RedPacket_LookHandler : Handler<C2CHAT_RedPacket_Look, CHAT2C_RedPacket_Look>
	{
		public const int Invalid = 1;

		protected override void Run(ServerSession session, C2CHAT_RedPacket_Look request, CHAT2C_RedPacket_Look response)
		{
			if (!session.Server.RedPackets.TryGetValue(request.Id, out M_RedPacket_Info info))
			{
				response.State = Invalid;
				return;
			}
			response.Info = info;
		}
	}
}
