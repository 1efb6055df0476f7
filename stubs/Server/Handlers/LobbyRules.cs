// Stand-in for the game server: the tables the lobby's answers are worked out from. They are the
// client's own config tables (Res/Bundles/config.unity3d/<Row>.txt, one JSON row a line), read once.
using System;
using System.Collections.Generic;
using System.IO;
using ETHotfix;
using ETModel;

namespace Server
{
	public static class LobbyRules
	{
		private static readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();

		/// <summary>The rows of a client config table, in file order.</summary>
		public static List<T> Rows<T>() where T : IConfig
		{
			if (!tables.TryGetValue(typeof(T), out object rows))
			{
				List<T> list = new List<T>();
				string path = Path.Combine(UnityEngine.Application.dataPath, "Bundles", "config.unity3d", typeof(T).Name + ".txt");
				foreach (string line in File.ReadAllLines(path))
				{
					if (line.Trim().Length > 0)
					{
						list.Add(JsonHelper.FromJson<T>(line));
					}
				}
				tables[typeof(T)] = rows = list;
			}
			return (List<T>) rows;
		}

		public static T Row<T>(long id) where T : IConfig
		{
			return Rows<T>().Find(row => row.Id == id);
		}

		/// <summary>The VIP level of an experience, as the client works it out (VIPHelper.GetVipLv).</summary>
		public static int VipLevel(long vipExp)
		{
			List<VipConfig> rows = Rows<VipConfig>();
			for (int i = rows.Count - 1; i >= 0; i--)
			{
				if (rows[i].exp <= vipExp)
				{
					return (int) rows[i].Id - 1;
				}
			}
			return 0;
		}

		/// <summary>Whether the player is in its novice period, as the client reads it (UserInfoComponent.GetIsNewPlayer).</summary>
		public static bool IsNovice(LobbyPlayer player)
		{
			return player.Info.IsNewPlayer && Progress.Level(player.Info.Exp) < Row<PlayerLevelLimitFunction>((int) EPlayerLevelLimitFunction.NewPlayer).UnLockLv;
		}

		/// <summary>The VIP row of a level (level n is row n + 1).</summary>
		public static VipConfig Vip(int level)
		{
			return Row<VipConfig>(level + 1);
		}
	}
}
