// Stand-in for the game server: sitting down at a DFDC table answers the player's gold, the bet the
// table starts at (the first row of the client's DFDCYaFenRateConfig) and that bet's jackpots.
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsDFDCInfoHandler : Handler<C2MP_TableSlotsDFDCInfo, MP2C_TableSlotsDFDCInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsDFDCInfo request, MP2C_TableSlotsDFDCInfo response)
		{
			response.Gold = SlotsRules.GoldOf(session);
			response.Bet = SlotsRules.FirstRow("DFDCYaFenRateConfig", "rate");
			response.Symbol = 5;
			MP2C_SlotsDFDC_Switch_Bet pools = C2MP_SlotsDFDC_Switch_BetHandler.Pools(session.Server, response.Bet);
			(response.Mini, response.Minor, response.Major, response.Grand) = (pools.Mini, pools.Minor, pools.Major, pools.Grand);
		}
	}
}
