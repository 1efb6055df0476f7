// Stand-in for the game server: a Zeus spin (a bet, a bet with more scatters, or bought free
// spins) is pushed back as MP2C_Settle_SlotsZeus; state 1 where the bet is refused (no bet, too
// little gold, free spins still to play).
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsZeusHandler : Handler<C2MP_Settle_SlotsZeus>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsZeus message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			M_Slots_Zeus_Info info = TumblingSlotsGame.Zeus.Settle(player, session.AccountId, message.Bet, message.Type, out bool isFreeGame);
			session.Send(new MP2C_Settle_SlotsZeus
			{
				State = info == null? 1 : 0, Info = info ?? new M_Slots_Zeus_Info(), IsFreeGame = isFreeGame, TotalGold = player.Info.NGold,
			});
		}
	}
}
