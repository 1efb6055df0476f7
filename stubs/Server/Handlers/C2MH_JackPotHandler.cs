// Stand-in for the game server: the jackpot of each game in the lobby, pushed when asked for (the
// client sends the ask and awaits no answer), growing a little at every ask.
using System;
using ETHotfix;

namespace Server
{
	public class C2MH_JackPotHandler : Handler<C2MH_JackPot>
	{
		protected override void Run(ServerSession session, C2MH_JackPot message)
		{
			long tick = DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 100000;
			MH2C_JackPot push = new MH2C_JackPot();
			foreach (EServerGameId game in Enum.GetValues(typeof(EServerGameId)))
			{
				if ((int) game > 0)
				{
					push.Info.Add(new M_JackPot_Info { GameId = (int) game, JP = 10000000000L + (int) game * 100000000L + tick * 1000 });
				}
			}
			session.Send(push);
		}
	}
}
