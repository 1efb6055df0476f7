// Stand-in for the game server: one FFF free game of the account's round (LineSlotsGame); state 1 where none is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsFaFaFaHandler : Handler<C2MP_FreeGame_SlotsFaFaFa, MP2C_FreeGame_SlotsFaFaFa>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsFaFaFa request, MP2C_FreeGame_SlotsFaFaFa response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.FFF.PlayFree(player, session.AccountId, out int remaining);
			response.State = spin == null? 1 : 0;
			response.FreeGame = C2MP_Settle_SlotsFFFHandler.Info(spin);
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
