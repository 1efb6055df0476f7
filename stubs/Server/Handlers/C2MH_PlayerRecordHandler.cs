// Stand-in for the game server: the player's record, from what it kept of the player's play
// (PlayTotals): the overall stats and every game's.
using ETHotfix;

namespace Server
{
	public class C2MH_PlayerRecordHandler : Handler<C2MH_PlayerRecord, MH2C_PlayerRecord>
	{
		protected override void Run(ServerSession session, C2MH_PlayerRecord request, MH2C_PlayerRecord response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.PlayerRecord = session.Server.RecordOf(player);
		}
	}
}
