// Stand-in for the game server: the golden wealth jackpot.
using System;
using ETHotfix;

namespace Server
{
	public class C2MH_GoldenWealth_JPHandler : Handler<C2MH_GoldenWealth_JP, MH2C_GoldenWealth_JP>
	{
		protected override void Run(ServerSession session, C2MH_GoldenWealth_JP request, MH2C_GoldenWealth_JP response)
		{
			response.JP = 88000000000L + DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 100000 * 1000;
		}
	}
}
