// Stand-in for the game server: opening the poker machine's game pushes its result
// (MP2C_PAMAN_Settle): the seven cards, the five of the hand, its type and pay.
using ETHotfix;

namespace Server
{
	public class C2MP_PAMAN_OpenHandler : Handler<C2MP_PAMAN_Open>
	{
		protected override void Run(ServerSession session, C2MP_PAMAN_Open message)
		{
			MP2C_PAMAN_Settle settle = session.Server.OpenPaman(session.Server.PlayerOf(session));
			if (settle != null)
			{
				session.Send(settle);
			}
		}
	}
}
