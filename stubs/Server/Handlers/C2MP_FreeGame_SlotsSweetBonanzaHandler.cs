// Stand-in for the game server: one free spin of SweetBonanza; state 1 where the player has none.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsSweetBonanzaHandler : Handler<C2MP_FreeGame_SlotsSweetBonanza, MP2C_FreeGame_SlotsSweetBonanza>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsSweetBonanza request, MP2C_FreeGame_SlotsSweetBonanza response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			M_Slots_Zeus_Info info = TumblingSlotsGame.SweetBonanza.PlayFree(player, session.AccountId, out int remaining);
			response.State = info == null? 1 : 0;
			response.FreeGame = info ?? new M_Slots_Zeus_Info();
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
