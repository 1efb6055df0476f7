// Stand-in for the game server: a PANDA spin (LineSlotsGame) is pushed back as MP2C_Settle_SlotsPanda; state 1
// where the bet is refused.
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsPandaHandler : Handler<C2MP_Settle_SlotsPanda>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsPanda message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.PANDA.Settle(player, session.AccountId, message.Bet);
			session.Send(new MP2C_Settle_SlotsPanda { State = spin == null? 1 : 0, Info = Info(spin), TotalGold = player.Info.NGold });
		}

		public static M_Slots_Panda_Info Info(LineSlotsGame.Spin spin)
		{
			M_Slots_Panda_Info info = new M_Slots_Panda_Info();
			if (spin != null)
			{
				info.Result.AddRange(spin.Reels);
				info.Gold = spin.Gold;
			}
			return info;
		}
	}
}
