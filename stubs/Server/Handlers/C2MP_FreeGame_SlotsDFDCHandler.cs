// Stand-in for the game server: a DFDC free game is a spin with random reels of symbols 1 to 17.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsDFDCHandler : Handler<C2MP_FreeGame_SlotsDFDC, MP2C_FreeGame_SlotsDFDC>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsDFDC request, MP2C_FreeGame_SlotsDFDC response)
		{
			response.State = 0;
			response.FreeGame = new M_SlotsInfo { Result = { SlotsRules.Reels(1, 17) } };
			response.TotalGold = SlotsRules.GoldOf(session);
		}
	}
}
