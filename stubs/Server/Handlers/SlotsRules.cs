// Stand-in for the game server: what the slots games' tables start with. The bet a table starts at is
// the first row of the game's bet table under Res/ (the client's own); the gold is the lobby profile's.
using System.IO;
using LitJson;

namespace Server
{
	public static class SlotsRules
	{
		/// <summary>A column of the first row of a bet table (Res/Bundles/gameconfig.unity3d/&lt;table&gt;.txt).</summary>
		public static long FirstRow(string table, string column)
		{
			string path = Path.Combine(UnityEngine.Application.dataPath, "Bundles", "gameconfig.unity3d", table + ".txt");
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.Trim().Length > 0)
				{
					JsonData row = JsonMapper.ToObject(line);
					return row.ContainsKey(column) ? long.Parse(row[column].ToString()) : 0;
				}
			}
			return 0;
		}

		public static long GoldOf(ServerSession session)
		{
			return session.Server.PlayerOf(session).Info.NGold;
		}
	}
}
