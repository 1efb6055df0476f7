// Stand-in for the game server: sitting down at a PANDA table answers the player's gold and the bet the
// table starts at (the first row of the client's PANDAYaFenRateConfig).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsPandaInfoHandler : Handler<C2MP_TableSlotsPandaInfo, MP2C_TableSlotsPandaInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsPandaInfo request, MP2C_TableSlotsPandaInfo response)
		{
			response.Gold = SlotsRules.GoldOf(session);
			response.Bet = SlotsRules.FirstRow("PANDAYaFenRateConfig", "rate");
		}
	}
}
