// Stand-in for the game server: the heartbeat answers the server's clock (UTC ticks).
using System;
using ETHotfix;

namespace Server
{
	public class C2G_HeartBeatHandler : Handler<C2G_HeartBeat, G2C_HeartBeat>
	{
		protected override void Run(ServerSession session, C2G_HeartBeat request, G2C_HeartBeat response)
		{
			response.ServerTime = DateTime.UtcNow.Ticks;
		}
	}
}
