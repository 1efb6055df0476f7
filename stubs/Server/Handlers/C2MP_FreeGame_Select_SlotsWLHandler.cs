// Stand-in for the game server: the WL dragon picked (SelectItem 18 minus E_WL_LongType) gives the
// account's round its free games (LineSlotsGame); state 1 where no pick is owed.
using ETHotfix;

namespace Server
{
	public class C2MP_FreeGame_Select_SlotsWLHandler : Handler<C2MP_FreeGame_Select_SlotsWL, MP2C_FreeGame_Select_SlotsWL>
	{
		protected override void Run(ServerSession session, C2MP_FreeGame_Select_SlotsWL request, MP2C_FreeGame_Select_SlotsWL response)
		{
			response.State = LineSlotsGame.WL.Pick(session.Server, session.AccountId, 18 - request.SelectItem)? 0 : 1;
			// A choice made is play (the idle time starts again).
			session.Server.TakeBet(session.Server.PlayerOf(session), 0);
			response.SelectItem = request.SelectItem;
		}
	}
}
