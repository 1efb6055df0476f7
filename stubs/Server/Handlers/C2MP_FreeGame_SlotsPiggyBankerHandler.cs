// Stand-in for the game server: a PigBank free game is a spin of Type 0 with random reels of
// symbols 1 to 13 (13, the three-row gold column, comes in free games only).
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsPiggyBankerHandler : Handler<C2MP_FreeGame_SlotsPiggyBanker, MP2C_FreeGame_SlotsPiggyBanker>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsPiggyBanker request, MP2C_FreeGame_SlotsPiggyBanker response)
		{
			response.State = 0;
			response.Type = 0;
			response.Info = new M_Slots_PiggyBanker_Info { Result = { SlotsRules.Reels(1, 13) } };
			response.TotalGold = SlotsRules.GoldOf(session);
		}
	}
}
