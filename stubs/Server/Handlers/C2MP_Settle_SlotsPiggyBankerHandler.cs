// Stand-in for the game server: a PigBank spin (LineSlotsGame) is pushed back as MP2C_Settle_SlotsPiggyBanker:
// Type 1 with its bonus game where six pigs start one, Type 2 where three banks offer the choice, else 0;
// state 1 where the bet is refused. Then the bet's Major and Grand, grown by it (MP2C_SlotsPiggyBanker_JP).
using ETHotfix;

namespace Server
{
	public class C2MP_Settle_SlotsPiggyBankerHandler : Handler<C2MP_Settle_SlotsPiggyBanker>
	{
		protected override void Run(ServerSession session, C2MP_Settle_SlotsPiggyBanker message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.PigBank.Settle(player, session.AccountId, message.Bet);
			session.Send(new MP2C_Settle_SlotsPiggyBanker
			{
				State = spin == null? 1 : 0, Type = spin?.Type ?? 0, Info = Info(spin), BonusInfo = spin?.Bonus ?? new M_Slots_PiggyBanker_Bonus_Info(),
				TotalGold = player.Info.NGold,
			});
			session.Send(new MP2C_SlotsPiggyBanker_JP { Major = LineSlotsGame.PigBank.Jackpot(session.Server, message.Bet, 3), Grand = LineSlotsGame.PigBank.Jackpot(session.Server, message.Bet, 4) });
		}

		public static M_Slots_PiggyBanker_Info Info(LineSlotsGame.Spin spin)
		{
			M_Slots_PiggyBanker_Info info = new M_Slots_PiggyBanker_Info();
			if (spin != null)
			{
				info.Result.AddRange(spin.Reels);
				info.Gold = spin.Type == 1? 0 : spin.Gold;
			}
			return info;
		}
	}
}
