// Stand-in for the game server: a DFDC_2 free game is a spin with random reels of symbols 1 to 17.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsDFDC2Handler : Handler<C2MP_FreeGame_SlotsDFDC2, MP2C_FreeGame_SlotsDFDC2>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsDFDC2 request, MP2C_FreeGame_SlotsDFDC2 response)
		{
			response.State = 0;
			response.FreeGame = new M_Slots_DFDC2Info { Result = { SlotsRules.Reels(1, 17) } };
			response.TotalGold = SlotsRules.GoldOf(session);
		}
	}
}
