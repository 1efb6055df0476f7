// Stand-in for the game server: sitting down at a DFDC_2 table answers the player's gold, the bet the
// table starts at (the first row of the client's DFDC_2YaFenRateConfig) and that bet's Grand jackpot.
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsDFDC2InfoHandler : Handler<C2MP_TableSlotsDFDC2Info, MP2C_TableSlotsDFDC2Info>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsDFDC2Info request, MP2C_TableSlotsDFDC2Info response)
		{
			response.Gold = SlotsRules.GoldOf(session);
			response.Bet = SlotsRules.FirstRow("DFDC_2YaFenRateConfig", "rate");
			response.Symbol = (int) SlotsRules.FirstRow("DFDC_2YaFenRateConfig", "symbol");
			response.GrandJp = LineSlotsGame.DFDC_2.Jackpot(session.Server, response.Bet, 4);
		}
	}
}
