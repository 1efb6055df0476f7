// Stand-in for the game server: a WL_2 spin (LineSlotsGame) is pushed back as MP2C_Settle_SlotsWL2; state 1
// where the bet is refused.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsWL2Handler : Handler<C2MP_Settle_SlotsWL2>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsWL2 message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.WL_2.Settle(player, session.AccountId, message.Bet);
			session.Send(new MP2C_Settle_SlotsWL2 { State = spin == null? 1 : 0, Info = Info(spin), TotalGold = player.Info.NGold });
		}

		public static M_Slots_WL2_Info Info(LineSlotsGame.Spin spin)
		{
			M_Slots_WL2_Info info = new M_Slots_WL2_Info();
			if (spin != null)
			{
				info.Result.AddRange(spin.Reels);
				info.Gold = spin.Gold;
				info.DragonOdds = spin.DragonOdds;
				info.JPType = spin.JPType;
				info.RedPacketGold = spin.RedPacketGold;
			}
			return info;
		}
	}
}
