// Stand-in for the game server: one PigBank free game of the account's round (LineSlotsGame), Type 1 with
// its bonus game where six pigs start one; state 1 where none is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_SlotsPiggyBankerHandler : Handler<C2MP_FreeGame_SlotsPiggyBanker, MP2C_FreeGame_SlotsPiggyBanker>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_SlotsPiggyBanker request, MP2C_FreeGame_SlotsPiggyBanker response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LineSlotsGame.Spin spin = LineSlotsGame.PigBank.PlayFree(player, session.AccountId, out int remaining);
			response.State = spin == null? 1 : 0;
			response.Type = spin?.Type ?? 0;
			response.Info = C2MP_Settle_SlotsPiggyBankerHandler.Info(spin);
			response.BonusInfo = spin?.Bonus ?? new M_Slots_PiggyBanker_Bonus_Info();
			response.RemainingCount = remaining;
			response.TotalGold = player.Info.NGold;
		}
	}
}
