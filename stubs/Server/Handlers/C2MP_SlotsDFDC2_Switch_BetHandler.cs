// Stand-in for the game server: a DFDC_2 bet chosen answers its Grand jackpot (LineSlotsGame's pool of that bet).
using ETHotfix;

namespace Server
{
	public class C2MP_SlotsDFDC2_Switch_BetHandler : Handler<C2MP_SlotsDFDC2_Switch_Bet, MP2C_SlotsDFDC2_Switch_Bet>
	{
		protected override void Run(ServerSession session, C2MP_SlotsDFDC2_Switch_Bet request, MP2C_SlotsDFDC2_Switch_Bet response)
		{
			response.GrandJp = LineSlotsGame.DFDC_2.Jackpot(session.Server, request.Bet, 4);
		}
	}
}
