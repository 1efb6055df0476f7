// Stand-in for the game server: the player's record, made from the profile.
using ETHotfix;

namespace Server
{
	public class C2MH_PlayerRecordHandler : Handler<C2MH_PlayerRecord, MH2C_PlayerRecord>
	{
		protected override void Run(ServerSession session, C2MH_PlayerRecord request, MH2C_PlayerRecord response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.PlayerRecord = new M_PlayerRecord
			{
				Personal = new M_Record_Personal { TotalWinScore = player.Info.NGold / 10, MaxWinScore = player.Info.NGold / 100, TotalPlayGameTime = 3600, SendRedPacketCount = 2, SendGiveGiftCount = 1 },
			};
		}
	}
}
