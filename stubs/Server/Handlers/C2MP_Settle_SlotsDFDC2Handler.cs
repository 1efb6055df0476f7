// Stand-in for the game server: a DFDC_2 spin is pushed back as MP2C_Settle_SlotsDFDC2 with random reels of symbols
// 1 to 17; nothing is won.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsDFDC2Handler : Handler<C2MP_Settle_SlotsDFDC2>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsDFDC2 message)
		{
			session.Send(new MP2C_Settle_SlotsDFDC2 { State = 0, Info = new M_Slots_DFDC2Info { Result = { SlotsRules.Reels(1, 17) } }, TotalGold = SlotsRules.GoldOf(session) });
		}
	}
}
