// Stand-in for the game server: a PigBank bet chosen answers its Major and Grand jackpots (LineSlotsGame's pool of that bet).
using ETHotfix;

namespace Server
{
	public class C2MP_SlotsPiggyBanker_Switch_BetHandler : Handler<C2MP_SlotsPiggyBanker_Switch_Bet, MP2C_SlotsPiggyBanker_Switch_Bet>
	{
		protected override void Run(ServerSession session, C2MP_SlotsPiggyBanker_Switch_Bet request, MP2C_SlotsPiggyBanker_Switch_Bet response)
		{
			response.Major = LineSlotsGame.PigBank.Jackpot(session.Server, request.Bet, 3);
			response.Grand = LineSlotsGame.PigBank.Jackpot(session.Server, request.Bet, 4);
		}
	}
}
