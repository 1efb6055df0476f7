// Stand-in for the game server: sitting down at a WL_2 table answers the player's gold and the bet the
// table starts at (the first row of the client's WL_2YaFenRateConfig).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsWL2InfoHandler : Handler<C2MP_TableSlotsWL2Info, MP2C_TableSlotsWL2Info>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsWL2Info request, MP2C_TableSlotsWL2Info response)
		{
			response.Gold = SlotsRules.GoldOf(session);
			response.Bet = SlotsRules.FirstRow("WL_2YaFenRateConfig", "rate");
		}
	}
}
