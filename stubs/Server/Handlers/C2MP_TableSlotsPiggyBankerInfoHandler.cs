// Stand-in for the game server: sitting down at a PigBank table answers the player's gold and the bet
// the table starts at (the first row of the client's PigBankYaFenRateConfig) and that bet's Major and Grand.
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsPiggyBankerInfoHandler : Handler<C2MP_TableSlotsPiggyBankerInfo, MP2C_TableSlotsPiggyBankerInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsPiggyBankerInfo request, MP2C_TableSlotsPiggyBankerInfo response)
		{
			response.Gold = SlotsRules.GoldOf(session);
			response.Bet = SlotsRules.FirstRow("PigBankYaFenRateConfig", "rate");
			response.Major = LineSlotsGame.PigBank.Jackpot(session.Server, response.Bet, 3);
			response.Grand = LineSlotsGame.PigBank.Jackpot(session.Server, response.Bet, 4);
		}
	}
}
