// Stand-in for the game server: a PigBank spin is pushed back as MP2C_Settle_SlotsPiggyBanker of
// Type 0 (a plain spin) with random reels of symbols 1 to 12; nothing is won.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsPiggyBankerHandler : Handler<C2MP_Settle_SlotsPiggyBanker>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsPiggyBanker message)
		{
			session.Send(new MP2C_Settle_SlotsPiggyBanker { State = 0, Type = 0, Info = new M_Slots_PiggyBanker_Info { Result = { SlotsRules.Reels(1, 12) } }, TotalGold = SlotsRules.GoldOf(session) });
		}
	}
}
