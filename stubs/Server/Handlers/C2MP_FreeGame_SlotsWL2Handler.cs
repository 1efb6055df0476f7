// Stand-in for the game server: one WL_2 free game of the account's round, at the picked dragon's
// multiple (LineSlotsGame); state 1 where none is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsWL2Handler : Handler<C2MP_FreeGame_SlotsWL2, MP2C_FreeGame_SlotsWL2>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsWL2 request, MP2C_FreeGame_SlotsWL2 response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.WL_2.PlayFree(player, session.AccountId, out int remaining);
			response.State = spin == null? 1 : 0;
			response.FreeGame = C2MP_Settle_SlotsWL2Handler.Info(spin);
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
