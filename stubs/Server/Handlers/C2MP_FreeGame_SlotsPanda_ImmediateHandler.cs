// Stand-in for the game server: PANDA's prize taken in place of the free games left (LineSlotsGame.Immediate):
// the prize, and the round's whole win; state 1 where no free games are owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsPanda_ImmediateHandler : Handler<C2MP_FreeGame_SlotsPanda_Immediate, MP2C_FreeGame_SlotsPanda_Immediate>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsPanda_Immediate request, MP2C_FreeGame_SlotsPanda_Immediate response)
		{
			long prize = LineSlotsGame.PANDA.Immediate(session.Server.PlayerOf(session), session.AccountId, out long totalGold);
			response.State = prize < 0? 1 : 0;
			response.Gold = prize;
			response.TotalGold = totalGold;
		}
	}
}
