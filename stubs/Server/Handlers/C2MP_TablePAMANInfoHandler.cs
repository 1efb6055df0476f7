// Stand-in for the game server: the poker machine as the player sits at it: gold, stake, jackpot
// choice and the machine's bonus. A game left unfinished is opened (paid by its hand) first, as the
// client starts a machine sat at again from its first stage.
using ETHotfix;

namespace Server
{
	public class C2MP_TablePAMANInfoHandler : Handler<C2MP_TablePAMANInfo, MP2C_TablePAMANInfo>
	{
		protected override void Run(ServerSession session, C2MP_TablePAMANInfo request, MP2C_TablePAMANInfo response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			PamanMachine machine = session.Server.PamanOf(player);
			session.Server.OpenPaman(player);
			response.Gold = player.Info.NGold;
			response.Bet = machine.Bet;
			response.GourdType = machine.GourdType;
			response.MachineBonus = machine.MachineBonus;
		}
	}
}
