// Stand-in for the game server: PANDA's turntable turned answers the scatters that started it and the
// free games it gives (LineSlotsGame.TurnTable); state 1 where no turntable is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_SlotsPanda_FreeGameCountHandler : Handler<C2MP_SlotsPanda_FreeGameCount, MP2C_SlotsPanda_FreeGameCount>
	{
		protected override void Run(ServerSession session, C2MP_SlotsPanda_FreeGameCount request, MP2C_SlotsPanda_FreeGameCount response)
		{
			response.State = LineSlotsGame.PANDA.TurnTable(session.Server, session.AccountId, out int scatters, out int count)? 0 : 1;
			// A choice made is play (the idle time starts again).
			session.Server.TakeBet(session.Server.PlayerOf(session), 0);
			response.Scater = scatters;
			response.Num = count;
		}
	}
}
