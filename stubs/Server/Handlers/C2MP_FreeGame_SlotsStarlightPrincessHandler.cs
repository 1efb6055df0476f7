// Stand-in for the game server: one free spin of StarLightPrincess; state 1 where the player has none.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsStarlightPrincessHandler : Handler<C2MP_FreeGame_SlotsStarlightPrincess, MP2C_FreeGame_SlotsStarlightPrincess>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsStarlightPrincess request, MP2C_FreeGame_SlotsStarlightPrincess response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			M_Slots_Zeus_Info info = TumblingSlotsGame.StarLightPrincess.PlayFree(player, session.AccountId, out int remaining);
			response.State = info == null? 1 : 0;
			response.FreeGame = info ?? new M_Slots_Zeus_Info();
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
