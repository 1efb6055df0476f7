// Stand-in for the game server: the slots games' spins. A spin is 15 random symbols of the game's
// range, row by row (five a row, three rows), as the clients' Result helpers read them; the win and
// free-game fields stay at zero, as nothing in the client tells how the server pays. The bet a table
// starts at is the first row of the game's bet table under Res/ (the client's own).
using System;
using System.Collections.Generic;
using System.IO;
using Google.Protobuf.Collections;
using LitJson;

namespace Server
{
	public static class SlotsRules
	{
		private static readonly Random random = new Random();

		/// <summary>15 symbols from first to last, both included.</summary>
		public static RepeatedField<int> Reels(int first, int last)
		{
			RepeatedField<int> reels = new RepeatedField<int>();
			lock (random)
			{
				for (int i = 0; i < 15; i++)
				{
					reels.Add(random.Next(first, last + 1));
				}
			}
			return reels;
		}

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
