// Stand-in for the game server: a WL spin (LineSlotsGame) is pushed back as MP2C_Settle_SlotsWL; state 1
// where the bet is refused.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsWLHandler : Handler<C2MP_Settle_SlotsWL>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsWL message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.WL.Settle(player, session.AccountId, message.Bet);
			session.Send(new MP2C_Settle_SlotsWL { State = spin == null? 1 : 0, Info = Info(spin), TotalGold = player.Info.NGold });
		}

		public static M_Slots_WL_Info Info(LineSlotsGame.Spin spin)
		{
			M_Slots_WL_Info info = new M_Slots_WL_Info();
			if (spin != null)
			{
				info.Result.AddRange(spin.Reels);
				info.Gold = spin.Gold;
				info.DragonOdds = spin.DragonOdds;
				info.RedOdds = spin.RedOdds;
			}
			return info;
		}
	}
}
