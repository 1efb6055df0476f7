// Stand-in for the game server: the player's record, made from the profile: the overall stats and
// every game's, a few games played (their rounds or kills from the gold), the rest not yet.
using ETHotfix;

namespace Server
{
	public class C2MH_PlayerRecordHandler : Handler<C2MH_PlayerRecord, MH2C_PlayerRecord>
	{
		protected override void Run(ServerSession session, C2MH_PlayerRecord request, MH2C_PlayerRecord response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			long gold = player.Info.NGold;
			int played = (int) (gold / 1000000000L % 1000) + 1;
			response.PlayerRecord = new M_PlayerRecord
			{
				Personal = new M_Record_Personal { TotalWinScore = gold / 10, MaxWinScore = gold / 100, TotalPlayGameTime = 3600, SendRedPacketCount = 2, SendGiveGiftCount = 1 },
				SlotsDFDC1 = new M_Record_Slots { RoundsNum = played * 3, FreeGameNum = 2, JpNum = 1, MaxWinScore = gold / 200 },
				SlotsDFDC2 = new M_Record_Slots(),
				SlotsFiveDragon1 = new M_Record_Slots { RoundsNum = played, MaxWinScore = gold / 400 },
				SlotsFiveDragon2 = new M_Record_Slots(),
				SlotsFaFaFa = new M_Record_Slots_FaFaFa { Info = new M_Record_Slots() },
				FishBNCF = new M_Record_Fish { KillNum = played * 2, BossNum = 1, MaxWinScore = gold / 300 },
				FishSSS = new M_Record_Fish(),
				MMJL = new M_Record_MMJL(),
				PAMAN = new M_Record_PAMAN(),
				SlotsPanda = new M_Record_Slots(),
				FishLW = new M_Record_Fish(),
				SlotsPiggyBanker = new M_Record_Slots(),
				FishJurassic = new M_Record_Fish(),
				FishHW = new M_Record_Fish(),
				SlotsZeus = new M_Record_Slots(),
				SlotsStarlightPrincess = new M_Record_Slots(),
				SlotsSweetBonanza = new M_Record_Slots(),
				SlotsGatotKaca = new M_Record_Slots(),
				SlotsMahjongWins = new M_Record_Slots(),
			};
		}
	}
}
