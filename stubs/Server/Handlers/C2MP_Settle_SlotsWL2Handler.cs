// Stand-in for the game server: a WL_2 spin is pushed back as MP2C_Settle_SlotsWL2 with random reels of symbols
// 1 to 13; nothing is won.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsWL2Handler : Handler<C2MP_Settle_SlotsWL2>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsWL2 message)
		{
			session.Send(new MP2C_Settle_SlotsWL2 { State = 0, Info = new M_Slots_WL2_Info { Result = { SlotsRules.Reels(1, 13) } }, TotalGold = SlotsRules.GoldOf(session) });
		}
	}
}
