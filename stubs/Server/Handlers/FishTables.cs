// Stand-in for the game server: the fishing tables. A table's fish come from the game's own tables
// under Res/ (Res/Bundles/gameconfig.unity3d/Fish<Game>Config.txt for the fish and their rate,
// Fish<Game>PathConfig.txt for the paths): each line puts a few fish of one kind on one path. A shot
// costs the bullet's rate in gold; a hit kills the fish, and pays the bullet's rate times the fish's
// rate; a fish already dead, or a bullet never fired, pays nothing.
using System;
using System.Collections.Generic;
using System.IO;
using ETHotfix;
using ETModel;

namespace Server
{
	public sealed class FishTable
	{
		/// <summary>Live fish: instance id -> (config id, rate).</summary>
		public readonly Dictionary<long, (int ConfigId, int Rate)> Fish = new Dictionary<long, (int, int)>();

		/// <summary>Bullets in flight: (player, bullet id) -> rate.</summary>
		public readonly Dictionary<(long, int), int> Bullets = new Dictionary<(long, int), int>();

		public readonly List<M_FishLine> Lines = new List<M_FishLine>();

		/// <summary>The shots fired at the table.</summary>
		public int Shots;
	}

	public sealed partial class GameServer
	{
		/// <summary>How long a fish line stays on screen, in ticks (40 s).</summary>
		public const long FishLineTicks = 40 * 10000000L;

		private readonly Dictionary<long, FishTable> fishTables = new Dictionary<long, FishTable>();

		private long fishIds = 1000;

		private long fishLineIds = 100;

		/// <summary>The name of a fishing game's tables: Fish<Name>Config.txt, Fish<Name>PathConfig.txt.</summary>
		public static string FishTablesOf(int gameId)
		{
			switch ((EServerGameId) gameId)
			{
				case EServerGameId.Fish_BNCF: return "Bn";
				case EServerGameId.Fish_SSS: return "Sss";
				case EServerGameId.Fish_LW: return "Lw";
				case EServerGameId.Fish_Jurassic: return "Jurassic";
				case EServerGameId.Fish_Hw: return "Hw";
				default: return null;
			}
		}

		public FishTable FishTableOf(LobbyPlayer player)
		{
			if (!this.fishTables.TryGetValue(player.TableId, out FishTable table))
			{
				this.fishTables[player.TableId] = table = new FishTable();
			}
			return table;
		}

		/// <summary>The rows of a game table: each line a JSON object, of which only the numbers asked for are read.</summary>
		private static List<Dictionary<string, long>> FishRows(string file)
		{
			List<Dictionary<string, long>> rows = new List<Dictionary<string, long>>();
			string path = Path.Combine(UnityEngine.Application.dataPath, "Bundles", "gameconfig.unity3d", file);
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.Trim().Length > 0)
				{
					Dictionary<string, long> row = new Dictionary<string, long>();
					using (System.Text.Json.JsonDocument document = System.Text.Json.JsonDocument.Parse(line))
					{
						foreach (System.Text.Json.JsonProperty property in document.RootElement.EnumerateObject())
						{
							if (property.Value.ValueKind == System.Text.Json.JsonValueKind.Number)
							{
								row[property.Name] = (long) property.Value.GetDouble();
							}
						}
					}
					rows.Add(row);
				}
			}
			return rows;
		}

		/// <summary>
		/// New fish lines for the player's table: count lines, the n-th on path n of the game's paths and with
		/// fish of kind n of its fish, three fish a line, one behind the other.
		/// </summary>
		public List<M_FishLine> NewFishLines(LobbyPlayer player, int count)
		{
			FishTable table = this.FishTableOf(player);
			string name = FishTablesOf(GameOfRoom(player.RoomId));
			List<M_FishLine> lines = new List<M_FishLine>();
			if (name == null)
			{
				return lines;
			}
			List<Dictionary<string, long>> fish = FishRows($"Fish{name}Config.txt");
			List<Dictionary<string, long>> paths = FishRows($"Fish{name}PathConfig.txt");
			long now = DateTime.UtcNow.Ticks;
			for (int n = 0; n < count; n++)
			{
				long index = this.fishLineIds++;
				Dictionary<string, long> kind = fish[(int) (index % fish.Count)];
				Dictionary<string, long> path = paths[(int) (index % paths.Count)];
				M_FishLine line = new M_FishLine
				{
					Id = index, PathId = (int) path["Id"], Offset = "0_0_0|-80_0_0|-160_0_0", CreateTime = now,
					EndTime = now + FishLineTicks,
				};
				for (int i = 0; i < 3; i++)
				{
					long id = this.fishIds++;
					int configId = (int) kind["Id"];
					int rate = (int) kind["rate"];
					line.Fishes.Add(new M_FishPro { Id = id, ConfigId = configId, Odds = rate });
					table.Fish[id] = (configId, rate);
				}
				table.Lines.Add(line);
				lines.Add(line);
			}
			table.Lines.RemoveAll(line => line.EndTime < now);
			return lines;
		}

		/// <summary>The sessions of the other players online at the player's table.</summary>
		public IEnumerable<ServerSession> OthersAtTable(LobbyPlayer player)
		{
			foreach (M_Role_Show_Info seat in this.SeatsAt(player.TableId))
			{
				if (seat != null && seat.Id != player.Info.NPlayerId)
				{
					ServerSession other = this.GateSessionOf(seat.Id);
					if (other != null)
					{
						yield return other;
					}
				}
			}
		}
	}
}
