// Stand-in for the game server: a DFDC spin is pushed back as MP2C_Settle_SlotsDFDC with random reels of symbols
// 1 to 17; nothing is won.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsDFDCHandler : Handler<C2MP_Settle_SlotsDFDC>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsDFDC message)
		{
			session.Send(new MP2C_Settle_SlotsDFDC { State = 0, Info = new M_SlotsInfo { Result = { SlotsRules.Reels(1, 17) } }, TotalGold = SlotsRules.GoldOf(session) });
		}
	}
}
