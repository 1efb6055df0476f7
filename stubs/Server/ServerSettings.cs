// Stand-in for the game server: its setting (server.json beside it): where the realm and the gate listen,
// the accounts banned (account: days; 1000 or more is for ever), and how often a fishing table with
// players gets new fish lines.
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
		public int FishLineSeconds = 10;

		public static ServerSettings Load(string path)
		{
			return JsonHelper.FromJson<ServerSettings>(File.ReadAllText(path));
		}
	}
}
