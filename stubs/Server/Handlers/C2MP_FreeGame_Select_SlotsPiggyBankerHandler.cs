// Stand-in for the game server: PigBank's free games chosen over the bonus game give the account's round
// the banks' free games (LineSlotsGame); state 1 where no choice is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_Select_SlotsPiggyBankerHandler : Handler<C2MP_FreeGame_Select_SlotsPiggyBanker, MP2C_FreeGame_Select_SlotsPiggyBanker>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_Select_SlotsPiggyBanker request, MP2C_FreeGame_Select_SlotsPiggyBanker response)
		{
			response.State = LineSlotsGame.PigBank.ChooseFreeGames(session.Server, session.AccountId)? 0 : 1;
			// A choice made is play (the idle time starts again).
			session.Server.TakeBet(session.Server.PlayerOf(session), 0);
		}
	}
}
