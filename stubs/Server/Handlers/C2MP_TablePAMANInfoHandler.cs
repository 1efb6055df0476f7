// Stand-in for the game server: the poker machine as the player sits at it: gold, stake, jackpot
// choice and the machine's bonus.
using ETHotfix;

namespace Server
{
	public class C2MP_TablePAMANInfoHandler : Handler<C2MP_TablePAMANInfo, MP2C_TablePAMANInfo>
	{
		protected override void Run(ServerSession session, C2MP_TablePAMANInfo request, MP2C_TablePAMANInfo response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			PamanMachine machine = session.Server.PamanOf(player);
			response.Gold = player.Info.NGold;
			response.Bet = machine.Bet;
			response.GourdType = machine.GourdType;
			response.MachineBonus = machine.MachineBonus;
		}
	}
}
