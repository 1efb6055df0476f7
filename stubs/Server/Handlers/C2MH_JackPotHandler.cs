// Stand-in for the game server: the jackpot of each game in the lobby, pushed when asked for (the
// client sends the ask and awaits no answer), growing a little at every ask; DFDC's, DFDC_2's and
// PigBank's is their Grand at the bet their tables start at (SlotsGame1's pools).
using System;
using System.Linq;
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
					SlotsGame1 slots = SlotsGame1.All.FirstOrDefault(g => g.Id == game && g.HasJackpot);
					push.Info.Add(new M_JackPot_Info { GameId = (int) game, JP = slots?.Jackpot(slots.FirstBet, 4) ?? 10000000000L + (int) game * 100000000L + tick * 1000 });
				}
			}
			session.Send(push);
		}
	}
}
