// Stand-in for the game server: a WL spin is pushed back as MP2C_Settle_SlotsWL with random reels of symbols
// 1 to 12; nothing is won.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsWLHandler : Handler<C2MP_Settle_SlotsWL>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsWL message)
		{
			session.Send(new MP2C_Settle_SlotsWL { State = 0, Info = new M_Slots_WL_Info { Result = { SlotsRules.Reels(1, 12) } }, TotalGold = SlotsRules.GoldOf(session) });
		}
	}
}
