// Stand-in for the game server: a FFF spin is pushed back as MP2C_Settle_SlotsFFF with random reels of symbols
// 1 to 11; nothing is won.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsFFFHandler : Handler<C2MP_Settle_SlotsFFF>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsFFF message)
		{
			session.Send(new MP2C_Settle_SlotsFFF { State = 0, Info = new M_Slots_FFF_Info { Result = { SlotsRules.Reels(1, 11) } }, TotalGold = SlotsRules.GoldOf(session) });
		}
	}
}
