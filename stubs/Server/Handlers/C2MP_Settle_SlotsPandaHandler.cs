// Stand-in for the game server: a PANDA spin is pushed back as MP2C_Settle_SlotsPanda with random reels of symbols
// 1 to 12; nothing is won.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsPandaHandler : Handler<C2MP_Settle_SlotsPanda>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsPanda message)
		{
			session.Send(new MP2C_Settle_SlotsPanda { State = 0, Info = new M_Slots_Panda_Info { Result = { SlotsRules.Reels(1, 12) } }, TotalGold = SlotsRules.GoldOf(session) });
		}
	}
}
