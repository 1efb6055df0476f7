// Stand-in for the game server: its setting (server.json beside it): where the realm and the gate listen,
// the accounts banned (account: days; 1000 or more is for ever), and the timing of the server's own
// pushes: the length of its day, the idle time at a table, the big win, the wins a key drops after and
// how often a fishing table with players gets new fish lines and a boss's intro comes before it, and the roulette's rounds.
using System.Collections.Generic;
using System.IO;
using ETModel;

namespace Server
{
	public class ServerSettings
	{
		public string Host;
		public int RealmPort;
		public int GatePort;
		public Dictionary<string, int> Banned = new Dictionary<string, int>();
		/// <summary>The server's day in seconds: its days, weeks and months count from the year 1 in days of this length.</summary>
		public int DaySeconds = 86400;
		/// <summary>Seconds at a game table without a bet before the idle tip (MP2C_KickRoom_Tip), and then before the player is taken out.</summary>
		public int IdleSeconds = 300;
		public int KickSeconds = 10;
		/// <summary>A win of at least this many times its bet is announced to every player (M2C_TableAnnouncement).</summary>
		public int BigWinOdds = 30;
		/// <summary>A key drops in a game at every this many wins (M2C_Game_DropItem).</summary>
		public int KeyWins = 5;
		public int FishLineSeconds = 10;
		/// <summary>The time from a boss's intro (M2C_Fish_BossComming) to its line on a fishing table.</summary>
		public int BossCommingSeconds = 3;
		/// <summary>The time from one roulette round's close to the next one's at a table with players.</summary>
		public int MmjlRoundSeconds = 40;

		public static ServerSettings Load(string path)
		{
			return JsonHelper.FromJson<ServerSettings>(File.ReadAllText(path));
		}
	}
}
