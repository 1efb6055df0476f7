// Stand-in for the game server: sitting down at a WL table answers the player's gold and the bet the
// table starts at (the first row of the client's WLYaFenRateConfig).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsWLInfoHandler : Handler<C2MP_TableSlotsWLInfo, MP2C_TableSlotsWLInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsWLInfo request, MP2C_TableSlotsWLInfo response)
		{
			response.Gold = SlotsRules.GoldOf(session);
			response.Bet = SlotsRules.FirstRow("WLYaFenRateConfig", "rate");
		}
	}
}
