// Stand-in for the game server: a FFF spin (LineSlotsGame) is pushed back as MP2C_Settle_SlotsFFF; state 1
// where the bet is refused.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsFFFHandler : Handler<C2MP_Settle_SlotsFFF>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsFFF message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.FFF.Settle(player, session.AccountId, message.Bet);
			session.Send(new MP2C_Settle_SlotsFFF { State = spin == null? 1 : 0, Info = Info(spin), TotalGold = player.Info.NGold });
		}

		public static M_Slots_FFF_Info Info(LineSlotsGame.Spin spin)
		{
			M_Slots_FFF_Info info = new M_Slots_FFF_Info();
			if (spin != null)
			{
				info.Result.AddRange(spin.Reels);
				info.Gold = spin.Gold;
				info.Overall = spin.Overall;
			}
			return info;
		}
	}
}
