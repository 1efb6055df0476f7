// Stand-in for the game server: one DFDC free game of the account's round (LineSlotsGame); state 1 where none is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsDFDCHandler : Handler<C2MP_FreeGame_SlotsDFDC, MP2C_FreeGame_SlotsDFDC>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsDFDC request, MP2C_FreeGame_SlotsDFDC response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.DFDC.PlayFree(player, session.AccountId, out int remaining);
			response.State = spin == null? 1 : 0;
			response.FreeGame = C2MP_Settle_SlotsDFDCHandler.Info(spin);
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
