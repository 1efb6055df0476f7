// Stand-in for the game server: asked on entering DFDC, DFDC_2, FFF, WL, WL_2, PANDA or PigBank (the
// game of the player's room) whether free games were left unfinished: state 0 with the round kept
// (LineSlotsGame: its bet, count, games played, win so far, last reels, the dragon picked, whether the
// turntable is still to turn), else state 1.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_Slots_ReconnectHandler : Handler<C2MP_FreeGame_Slots_Reconnect, MP2C_FreeGame_Slots_Reconnect>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_Slots_Reconnect request, MP2C_FreeGame_Slots_Reconnect response)
		{
			LineSlotsGame game = LineSlotsGame.OfRoom(session.Server.PlayerOf(session).RoomId);
			LineSlotsGame.Round round = game?.RoundOf(session.Server, session.AccountId);
			if (round == null)
			{
				response.State = 1;
				return;
			}
			response.Bet = round.Bet;
			response.Symbol = round.LongType >= 0? 18 - round.LongType : 5;
			response.CurrentTotalCount = round.Total;
			response.UsedCount = round.Used;
			response.Gold = round.Gold;
			response.IsNeedSelectFreeGame = game == LineSlotsGame.PANDA && round.Pending;
			response.Result.AddRange(round.Last);
		}
	}
}
