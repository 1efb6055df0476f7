// Stand-in for the game server: an award shown to its end on the player's screen (its notice id, as the
// death or sweep that paid it told it; see GameServer.AwardAcknowledged). Nothing is paid here: the gold
// was paid with the death.
using ETHotfix;

namespace Server
{
	public class C2MAP_AwardNotice_AckHandler : Handler<C2MAP_AwardNotice_Ack>
	{
		protected override void Run(ServerSession session, C2MAP_AwardNotice_Ack message)
		{
			session.Server.PearlShown(session.Server.PlayerOf(session), message.Id);
			session.Server.AwardAcknowledged(session.Server.PlayerOf(session), message.Id);
		}
	}
}
