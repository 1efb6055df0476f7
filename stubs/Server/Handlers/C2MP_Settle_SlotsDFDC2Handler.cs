// Stand-in for the game server: a DFDC_2 spin (LineSlotsGame) is pushed back as MP2C_Settle_SlotsDFDC2 with
// the bet's Grand jackpot after it; state 1 where the bet is refused.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsDFDC2Handler : Handler<C2MP_Settle_SlotsDFDC2>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsDFDC2 message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.DFDC_2.Settle(player, session.AccountId, message.Bet);
			session.Send(new MP2C_Settle_SlotsDFDC2 { State = spin == null? 1 : 0, Info = Info(session.Server, spin, message.Bet), TotalGold = player.Info.NGold });
		}

		public static M_Slots_DFDC2Info Info(GameServer server, LineSlotsGame.Spin spin, long bet)
		{
			M_Slots_DFDC2Info info = new M_Slots_DFDC2Info { GrandJp = LineSlotsGame.DFDC_2.Jackpot(server, bet, 4) };
			if (spin != null)
			{
				info.Result.AddRange(spin.Reels);
				info.Gold = spin.Gold;
				info.JPType = spin.JPType;
				info.JPGold = spin.JPGold;
			}
			return info;
		}
	}
}
