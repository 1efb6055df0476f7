// Stand-in for the game server: PigBank's bonus game chosen over the free games answers the bonus game,
// played and paid at once (LineSlotsGame); state 1 where no choice is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_Select_SlotsPiggyBanker_BonusHandler : Handler<C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus, MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus request, MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus response)
		{
			M_Slots_PiggyBanker_Bonus_Info bonus = LineSlotsGame.PigBank.ChooseBonus(session.Server.PlayerOf(session), session.AccountId);
			response.State = bonus == null? 1 : 0;
			response.BonusInfo = bonus ?? new M_Slots_PiggyBanker_Bonus_Info();
		}
	}
}
