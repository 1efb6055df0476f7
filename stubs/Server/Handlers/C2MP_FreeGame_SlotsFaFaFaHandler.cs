// Stand-in for the game server: a FFF free game is a spin with random reels of symbols 1 to 11.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsFaFaFaHandler : Handler<C2MP_FreeGame_SlotsFaFaFa, MP2C_FreeGame_SlotsFaFaFa>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsFaFaFa request, MP2C_FreeGame_SlotsFaFaFa response)
		{
			response.State = 0;
			response.FreeGame = new M_Slots_FFF_Info { Result = { SlotsRules.Reels(1, 11) } };
			response.TotalGold = SlotsRules.GoldOf(session);
		}
	}
}
