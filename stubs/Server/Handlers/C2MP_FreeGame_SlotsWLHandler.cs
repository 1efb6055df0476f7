// Stand-in for the game server: a WL free game is a spin with random reels of symbols 1 to 12.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsWLHandler : Handler<C2MP_FreeGame_SlotsWL, MP2C_FreeGame_SlotsWL>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsWL request, MP2C_FreeGame_SlotsWL response)
		{
			response.State = 0;
			response.FreeGame = new M_Slots_WL_Info { Result = { SlotsRules.Reels(1, 12) } };
			response.TotalGold = SlotsRules.GoldOf(session);
		}
	}
}
