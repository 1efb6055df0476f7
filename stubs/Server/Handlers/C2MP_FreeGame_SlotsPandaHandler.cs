// Stand-in for the game server: a PANDA free game is a spin with random reels of symbols 1 to 12.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsPandaHandler : Handler<C2MP_FreeGame_SlotsPanda, MP2C_FreeGame_SlotsPanda>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsPanda request, MP2C_FreeGame_SlotsPanda response)
		{
			response.State = 0;
			response.FreeGame = new M_Slots_Panda_Info { Result = { SlotsRules.Reels(1, 12) } };
			response.TotalGold = SlotsRules.GoldOf(session);
		}
	}
}
