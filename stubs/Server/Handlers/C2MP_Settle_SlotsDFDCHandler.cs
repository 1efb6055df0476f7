// Stand-in for the game server: a DFDC spin (LineSlotsGame) is pushed back as MP2C_Settle_SlotsDFDC, state 1
// where the bet is refused; then the bet's jackpot pools, grown by it (MP2C_SlotsDFDC_JP).
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsDFDCHandler : Handler<C2MP_Settle_SlotsDFDC>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsDFDC message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.DFDC.Settle(player, session.AccountId, message.Bet);
			session.Send(new MP2C_Settle_SlotsDFDC { State = spin == null? 1 : 0, Info = Info(spin), TotalGold = player.Info.NGold });
			MP2C_SlotsDFDC_Switch_Bet pools = C2MP_SlotsDFDC_Switch_BetHandler.Pools(session.Server, message.Bet);
			session.Send(new MP2C_SlotsDFDC_JP { Mini = pools.Mini, Minor = pools.Minor, Major = pools.Major, Grand = pools.Grand });
		}

		public static M_SlotsInfo Info(LineSlotsGame.Spin spin)
		{
			M_SlotsInfo info = new M_SlotsInfo();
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
