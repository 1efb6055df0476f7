// Stand-in for the game server: a WL_2 free game is a spin with random reels of symbols 1 to 13.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsWL2Handler : Handler<C2MP_FreeGame_SlotsWL2, MP2C_FreeGame_SlotsWL2>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsWL2 request, MP2C_FreeGame_SlotsWL2 response)
		{
			response.State = 0;
			response.FreeGame = new M_Slots_WL2_Info { Result = { SlotsRules.Reels(1, 13) } };
			response.TotalGold = SlotsRules.GoldOf(session);
		}
	}
}
