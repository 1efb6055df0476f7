// Stand-in for the game server: the poker machine's jackpot choice (1 to 3), changed between games
// only (else State 1).
using ETHotfix;

namespace Server
{
	public class C2MP_PAMAN_Switch_GourdHandler : Handler<C2MP_PAMAN_Switch_Gourd, MP2C_PAMAN_Switch_Gourd>
	{
		protected override void Run(ServerSession session, C2MP_PAMAN_Switch_Gourd request, MP2C_PAMAN_Switch_Gourd response)
		{
			PamanMachine machine = session.Server.PamanOf(session.Server.PlayerOf(session));
			if (machine.Stage != 0 || request.GourdType < 1 || request.GourdType > 3)
			{
				response.State = 1;
				return;
			}
			machine.GourdType = request.GourdType;
		}
	}
}
