// Stand-in for the game server: one free spin of Gatot; state 1 where the player has none.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsGatotKacaHandler : Handler<C2MP_FreeGame_SlotsGatotKaca, MP2C_FreeGame_SlotsGatotKaca>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsGatotKaca request, MP2C_FreeGame_SlotsGatotKaca response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			M_Slots_Zeus_Info info = TumblingSlotsGame.Gatot.PlayFree(player, session.AccountId, out int remaining);
			response.State = info == null? 1 : 0;
			response.FreeGame = info ?? new M_Slots_Zeus_Info();
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
