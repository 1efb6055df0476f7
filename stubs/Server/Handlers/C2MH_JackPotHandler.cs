// Stand-in for the game server: the jackpot of each game in the lobby, pushed when asked for (the
// client sends the ask and awaits no answer): for the games that keep a jackpot pool (DFDC, DFDC_2,
// PigBank: LineSlotsGame's pools, fed by their stakes), the Grand their tile shows, as the game would
// pay it at the bet the player's game starts at: its table info's bet, or in DFDC_2's novice room
// (where a novice is seated) the highest bet of DFDC_2NewPlayerYaFenRateConfig the player's level
// unlocks, as SlotsDFDC_2Helper.FindMaxIndex picks it. The other games keep no pool (WL_2's red
// packets and the poker machine pay fixed multiples of the bet, which their screens work out), and
// are sent none: their tiles show none.
using System.IO;
using System.Linq;
using System.Text.Json;
using ETHotfix;

namespace Server
{
	public class C2MH_JackPotHandler : Handler<C2MH_JackPot>
	{
		protected override void Run(ServerSession session, C2MH_JackPot message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			MH2C_JackPot push = new MH2C_JackPot();
			foreach (LineSlotsGame slots in LineSlotsGame.All.Where(g => g.HasJackpot))
			{
				long bet = slots == LineSlotsGame.DFDC_2 && LobbyRules.IsNovice(player) ? NoviceBet(Progress.Level(player.Info.Exp)) : slots.FirstBet;
				push.Info.Add(new M_JackPot_Info { GameId = (int) slots.Id, JP = slots.Jackpot(session.Server, bet, 4) });
			}
			session.Send(push);
		}

		/// <summary>The rate of the last row before the first the level has not unlocked (the first row where none is).</summary>
		private static long NoviceBet(int level)
		{
			string path = Path.Combine(UnityEngine.Application.dataPath, "Bundles", "gameconfig.unity3d", "DFDC_2NewPlayerYaFenRateConfig.txt");
			JsonElement[] rows = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).Select(l => JsonDocument.Parse(l).RootElement).ToArray();
			JsonElement row = rows.TakeWhile(r => r.GetProperty("UnlockLv").GetInt32() <= level).LastOrDefault();
			return (row.ValueKind == JsonValueKind.Undefined ? rows[0] : row).GetProperty("rate").GetInt64();
		}
	}
}
