// Stand-in for the game server: the poker machine's stake, one of its rate table, changed between
// games only (else State 1).
using ETHotfix;

namespace Server
{
	public class C2MP_PAMAN_Switch_BetHandler : Handler<C2MP_PAMAN_Switch_Bet, MP2C_PAMAN_Switch_Bet>
	{
		protected override void Run(ServerSession session, C2MP_PAMAN_Switch_Bet request, MP2C_PAMAN_Switch_Bet response)
		{
			PamanMachine machine = session.Server.PamanOf(session.Server.PlayerOf(session));
			response.MachineBonus = machine.MachineBonus;
			if (machine.Stage != 0 || !PamanRules.Rates.Contains(request.Bet))
			{
				response.State = 1;
				return;
			}
			machine.Bet = request.Bet;
		}
	}
}
