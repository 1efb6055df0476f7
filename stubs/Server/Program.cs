// Stand-in for the game server: the console program. Starts the realm and the gate on the addresses
// of its setting (server.json beside it, or --settings <file>) and runs until stopped (Ctrl+C).
using System;
using System.IO;
using System.Threading;

namespace Server
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string path = Path.Combine(AppContext.BaseDirectory, "server.json");
			for (int i = 0; i + 1 < args.Length; ++i)
			{
				if (args[i] == "--settings")
				{
					path = args[i + 1];
				}
			}

			using (GameServer server = new GameServer(ServerSettings.Load(path)))
			{
				server.Start();
				ManualResetEventSlim stop = new ManualResetEventSlim();
				Console.CancelKeyPress += (sender, e) =>
				{
					e.Cancel = true;
					stop.Set();
				};
				stop.Wait();
			}
			return 0;
		}
	}
}
