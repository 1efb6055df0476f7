// Stand-in for the game server: sitting down at a FFF table answers the player's gold and the bet the
// table starts at (the first row of the client's FFFYaFenRateConfig).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsFFFInfoHandler : Handler<C2MP_TableSlotsFFFInfo, MP2C_TableSlotsFFFInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsFFFInfo request, MP2C_TableSlotsFFFInfo response)
		{
			response.Gold = SlotsRules.GoldOf(session);
			response.Bet = SlotsRules.FirstRow("FFFYaFenRateConfig", "rate");
		}
	}
}
