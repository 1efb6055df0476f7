// Stand-in for the game server: one DFDC_2 free game of the account's round (LineSlotsGame); state 1 where none is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsDFDC2Handler : Handler<C2MP_FreeGame_SlotsDFDC2, MP2C_FreeGame_SlotsDFDC2>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsDFDC2 request, MP2C_FreeGame_SlotsDFDC2 response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			long bet = LineSlotsGame.DFDC_2.RoundOf(session.Server, session.AccountId)?.Bet ?? 0;
			LineSlotsGame.Spin spin = LineSlotsGame.DFDC_2.PlayFree(player, session.AccountId, out int remaining);
			response.State = spin == null? 1 : 0;
			response.FreeGame = C2MP_Settle_SlotsDFDC2Handler.Info(session.Server, spin, bet);
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
