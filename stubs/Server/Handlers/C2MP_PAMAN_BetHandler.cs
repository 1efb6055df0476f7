// Stand-in for the game server: a stage's bet on the poker machine. The first deals the game; each
// answers the cards the stage shows; the fourth opens the game. More than the gold, or a fifth stage, is refused (State 1).
using ETHotfix;

namespace Server
{
	public class C2MP_PAMAN_BetHandler : Handler<C2MP_PAMAN_Bet, MP2C_PAMAN_Bet>
	{
		protected override void Run(ServerSession session, C2MP_PAMAN_Bet request, MP2C_PAMAN_Bet response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			PamanMachine machine = session.Server.PamanOf(player);
			response.MachineBonus = machine.MachineBonus;
			if (machine.Stage == PamanRules.Shown.Length || machine.Bet > player.Info.NGold)
			{
				response.State = 1;
				return;
			}
			if (machine.Stage == 0)
			{
				machine.Cards = session.Server.PamanDeal?.Invoke() ?? PamanRules.Deal(session.Server.Random);
			}
			session.Server.TakeBet(player, machine.Bet);
			machine.Staked += machine.Bet;
			foreach (int place in PamanRules.Shown[machine.Stage])
			{
				response.Cards.Add(machine.Cards[place]);
			}
			machine.Stage++;
			if (machine.Stage == PamanRules.Shown.Length)
			{
				session.Server.SendAfterAnswer(session, session.Server.OpenPaman(player));
			}
		}
	}
}
