// Stand-in for the game server: one PANDA free game of the account's round (LineSlotsGame); state 1 where
// none is owed (or the turntable is still to turn).
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsPandaHandler : Handler<C2MP_FreeGame_SlotsPanda, MP2C_FreeGame_SlotsPanda>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsPanda request, MP2C_FreeGame_SlotsPanda response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.PANDA.PlayFree(player, session.AccountId, out int remaining);
			response.State = spin == null? 1 : 0;
			response.FreeGame = C2MP_Settle_SlotsPandaHandler.Info(spin);
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
