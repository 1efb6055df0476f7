// Stand-in for the game server: its setting (server.json beside it): where the realm and the gate listen.
using System.IO;
using ETModel;

namespace Server
{
	public class ServerSettings
	{
		public string Host;
		public int RealmPort;
		public int GatePort;

		public static ServerSettings Load(string path)
		{
			return JsonHelper.FromJson<ServerSettings>(File.ReadAllText(path));
		}
	}
}
