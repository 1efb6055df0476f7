// Stand-in for the game server: back in Zeus, the free spins still to play (state 0) with the
// last spin, the count and the gold won so far; state 1 where there are none.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsZeus_ReconnectHandler : Handler<C2MP_FreeGame_SlotsZeus_Reconnect, MP2C_FreeGame_SlotsZeus_Reconnect>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsZeus_Reconnect request, MP2C_FreeGame_SlotsZeus_Reconnect response)
		{
			TumblingSlotsGame.FreeGame freeGame = TumblingSlotsGame.Zeus.FreeGameOf(session.Server, session.AccountId);
			if (freeGame == null)
			{
				response.State = 1;
				return;
			}
			response.Bet = freeGame.Bet;
			response.Result = freeGame.Last;
			response.CurrentTotalCount = freeGame.Total;
			response.UsedCount = freeGame.Used;
			response.Gold = freeGame.Gold;
			response.Muliper = freeGame.CarriedRate;
		}
	}
}
