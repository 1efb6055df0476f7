// Stand-in for the game server: the jackpot of each game in the lobby, pushed when asked for (the
// client sends the ask and awaits no answer): for the games that keep a jackpot pool (DFDC, DFDC_2,
// PigBank: SlotsGame1's pools, fed by their stakes), the Grand their tile shows, as the game would
// pay it at the bet its table starts at (their table info's bet). The other games keep no pool (WL_2's
// red packets and the poker machine pay fixed multiples of the bet, which their screens work out),
// and are sent none: their tiles show none.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_JackPotHandler : Handler<C2MH_JackPot>
	{
		protected override void Run(ServerSession session, C2MH_JackPot message)
		{
			MH2C_JackPot push = new MH2C_JackPot();
			foreach (SlotsGame1 slots in SlotsGame1.All.Where(g => g.HasJackpot))
			{
				push.Info.Add(new M_JackPot_Info { GameId = (int) slots.Id, JP = slots.Jackpot(slots.FirstBet, 4) });
			}
			session.Send(push);
		}
	}
}
