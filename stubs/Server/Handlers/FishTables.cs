// Stand-in for the game server: the fishing tables. A table's fish come from the game's own tables
// under Res/ (Res/Bundles/gameconfig.unity3d/Fish<Game>Config.txt for the fish and their rate,
// Fish<Game>PathConfig.txt for the paths): each line puts a few fish of one kind on one path. While
// players whose entry has ended sit at a table, it gets new lines every FishLineSeconds (server.json),
// pushed to them (M2C_FishLines). A shot costs the bullet's rate in gold; a hit kills the fish, and
// pays what the shot cost times the fish's rate; a fish already dead, or a bullet never fired, pays
// nothing. The fish the configs name give more (FishSmallGames.cs): a scratch card, a golden egg.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ETHotfix;
using ETModel;

namespace Server
{
	public sealed partial class FishTable
	{
		/// <summary>Live fish: instance id -> (config id, rate, the config's fishArrayType).</summary>
		public readonly Dictionary<long, (int ConfigId, int Rate, int ArrayType)> Fish = new Dictionary<long, (int, int, int)>();

		/// <summary>Bullets in flight: (player, bullet id) -> rate.</summary>
		public readonly Dictionary<(long, int), int> Bullets = new Dictionary<(long, int), int>();

		public readonly List<M_FishLine> Lines = new List<M_FishLine>();

		/// <summary>The shots fired at the table.</summary>
		public int Shots;

		/// <summary>The hits that paid, fish killed (or a feather dropped).</summary>
		public int Kills;

		/// <summary>The players whose entry to the table has ended (their sit-down answered): they are pushed new lines.</summary>
		public readonly HashSet<long> Entered = new HashSet<long>();

		/// <summary>Pushes new lines while players are in; none while the table is empty.</summary>
		public Timer LineTimer;

		/// <summary>The fire and lightning dragons' deaths playing at the table: by their award notice, the kind and the killer.</summary>
		public readonly Dictionary<long, (int Kind, long Player)> Deaths = new Dictionary<long, (int, long)>();
	}

	public sealed partial class GameServer
	{
		/// <summary>The lines a table gets at a time.</summary>
		public const int FishLinesEach = 2;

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
			return this.FishTableAt(player.TableId);
		}

		private FishTable FishTableAt(long tableId)
		{
			if (!this.fishTables.TryGetValue(tableId, out FishTable table))
			{
				this.fishTables[tableId] = table = new FishTable();
			}
			return table;
		}

		/// <summary>The rows of a game table: each line a JSON object, of which only the numbers asked for (an array's length) are read.</summary>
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
							else if (property.Value.ValueKind == System.Text.Json.JsonValueKind.Array)
							{
								row[property.Name] = property.Value.GetArrayLength();
							}
						}
					}
					rows.Add(row);
				}
			}
			return rows;
		}

		/// <summary>
		/// New fish lines for the table: count lines, the n-th on path n of the game's paths and with fish of
		/// kind n of its fish, three fish a line, one behind the other (a boss alone). The lines and fish gone by drop out.
		/// </summary>
		public List<M_FishLine> NewFishLines(long tableId, int count)
		{
			FishTable table = this.FishTableAt(tableId);
			string name = FishTablesOf(GameOfRoom(RoomOfGameMap((int) (tableId / 10000))));
			List<M_FishLine> lines = new List<M_FishLine>();
			if (name == null)
			{
				return lines;
			}
			List<Dictionary<string, long>> fish = FishRows($"Fish{name}Config.txt");
			List<Dictionary<string, long>> paths = FishRows($"Fish{name}PathConfig.txt");
			long now = DateTime.UtcNow.Ticks;
			// A line is gone once its last fish has swum: each swims its path's duration, starting its offset (80 apart) over the
			// path's speed after the one before it (FishGenerateComponent), the third 1.6 s after the first.
			foreach (M_FishLine gone in table.Lines.FindAll(line => line.EndTime + (line.Fishes.Count - 1) * 80 * 10000000L / paths.Find(path => path["Id"] == line.PathId)["speed"] < now))
			{
				foreach (M_FishPro pro in gone.Fishes)
				{
					table.Fish.Remove(pro.Id);
				}
				table.Lines.Remove(gone);
			}
			for (int n = 0; n < count; n++)
			{
				long index = this.fishLineIds++;
				Dictionary<string, long> kind = this.KindOf(name, tableId, fish, index, n);
				// A boss (a spine fish, or one of the boss kind) comes alone, and not while one of its kind swims: the client plays
				// one boss of a kind at a time (a second death restarts the first's rounds before they pay); a fire or lightning
				// dragon's not while one's death plays either, until its killer's award notice comes back or the killer is gone.
				bool alone = kind.TryGetValue("fishType", out long spine) && spine == 1
						|| kind.TryGetValue("fishArrayType", out long array) && array == (long) EFishArrayType.boss;
				if (alone && (table.Fish.Values.Any(swims => swims.ConfigId == kind["Id"])
						|| table.Deaths.Values.Any(death => death.Kind == kind["Id"] && table.Entered.Contains(death.Player))))
				{
					continue;
				}
				List<Dictionary<string, long>> kindPaths = PathsOf(name, kind["Id"], paths);
				Dictionary<string, long> path = kindPaths[(int) (index % kindPaths.Count)];
				long comes = BossIntroOf(GameOfRoom(RoomOfGameMap((int) (tableId / 10000))), (int) kind["Id"]) == 0 ? 0 : this.Settings.BossCommingSeconds * 10000000L;
				M_FishLine line = new M_FishLine
				{
					Id = index, PathId = (int) path["Id"], Offset = "0_0_0|-80_0_0|-160_0_0", CreateTime = now + comes,
					// It ends when its path's duration has run (the client leaves out a line due to end within 3 s), a dragon's when its
					// dragon line has; not after its fish are gone.
					EndTime = now + comes + FishLineTicksOf(kind["Id"], path),
				};
				for (int i = 0; i < (alone ? 1 : 3); i++)
				{
					long id = this.fishIds++;
					int configId = (int) kind["Id"];
					int rate = (int) kind["rate"];
					M_FishPro pro = new M_FishPro { Id = id, ConfigId = configId, Odds = rate };
					this.NewSpecialFish(pro);
					line.Fishes.Add(pro);
					table.Fish[id] = (configId, rate, kind.TryGetValue("fishArrayType", out long arrayType) ? (int) arrayType : 0);
				}
				table.Lines.Add(line);
				lines.Add(line);
			}
			return lines;
		}

		/// <summary>
		/// How long a line of the fish swims, in ticks: a fire or lightning dragon turns at each point of the
		/// FishDragonLineConfig row of its path, 13 s or 15 s a point (their components' StartRun); the others their path's duration.
		/// </summary>
		private static long FishLineTicksOf(long configId, Dictionary<string, long> path)
		{
			long seconds = configId == (long) FormationFishType.FireDragonBoss ? 13 : configId == (long) FormationFishType.LightningDragonBoss ? 15 : 0;
			return (seconds == 0 ? path["duration"] : seconds * FishRows("FishDragonLineConfig.txt").Find(row => row["Id"] == path["Id"])["Points"]) * 10000000L;
		}

		/// <summary>
		/// The lines on screen at the table as a player sits down: new ones where none is left. A fish killed goes as id 0,
		/// which the client leaves out (the others keep their places in the line).
		/// </summary>
		public List<M_FishLine> FishLinesOnScreen(LobbyPlayer player)
		{
			FishTable table = this.FishTableOf(player);
			long now = DateTime.UtcNow.Ticks;
			if (!table.Lines.Exists(line => line.EndTime >= now))
			{
				this.NewFishLines(player.TableId, FishLinesEach);
			}
			List<M_FishLine> lines = table.Lines.FindAll(line => line.EndTime >= now).ConvertAll(MessageHelper.Clone);
			foreach (M_FishPro pro in lines.SelectMany(line => line.Fishes))
			{
				pro.Id = table.Fish.ContainsKey(pro.Id) ? pro.Id : 0;
			}
			return lines;
		}

		/// <summary>The player's entry to its table has ended: it is pushed the table's new lines from now on.</summary>
		public void EnterFishTable(LobbyPlayer player)
		{
			FishTable table = this.FishTableOf(player);
			table.Entered.Add(player.Info.NPlayerId);
			table.FireBirds.Remove(player.Info.NPlayerId);
			foreach (long notice in table.Deaths.Where(death => death.Value.Player == player.Info.NPlayerId).Select(death => death.Key).ToList())
			{
				table.Deaths.Remove(notice);
			}
			if (table.LineTimer == null)
			{
				long tableId = player.TableId;
				TimeSpan every = TimeSpan.FromSeconds(Math.Max(1, this.Settings.FishLineSeconds));
				table.LineTimer = new Timer(_ =>
				{
					lock (this.handleLock)
					{
						this.PushFishLines(tableId);
					}
				}, null, every, every);
			}
			this.StartTableEvents(table, player.TableId);
		}

		/// <summary>New lines for the players in at the table; the table's timer stops once none is left.</summary>
		private void PushFishLines(long tableId)
		{
			FishTable table = this.FishTableAt(tableId);
			List<ServerSession> sessions = this.SessionsIn(table, tableId);
			if (sessions.Count == 0)
			{
				table.LineTimer?.Dispose();
				table.LineTimer = null;
				return;
			}
			M2C_FishLines push = new M2C_FishLines();
			push.Lines.AddRange(this.NewFishLines(tableId, FishLinesEach));
			int game = GameOfRoom(RoomOfGameMap((int) (tableId / 10000)));
			foreach (ServerSession session in sessions)
			{
				foreach (M_FishLine line in push.Lines)
				{
					if (BossIntroOf(game, line.Fishes[0].ConfigId) != 0)
					{
						session.Send(new M2C_Fish_BossComming { FishId = BossIntroOf(game, line.Fishes[0].ConfigId) });
					}
				}
				session.Send(push);
			}
		}

		/// <summary>The sessions of the players in at the table (its Entered); those gone from it drop out.</summary>
		private List<ServerSession> SessionsIn(FishTable table, long tableId)
		{
			List<ServerSession> sessions = new List<ServerSession>();
			foreach (long id in new List<long>(table.Entered))
			{
				ServerSession session = this.GateSessionOf(id);
				if (session == null || !this.lobbyPlayers.TryGetValue(id, out LobbyPlayer player) || player.TableId != tableId)
				{
					table.Entered.Remove(id);
					continue;
				}
				sessions.Add(session);
			}
			return sessions;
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

		/// <summary>Sends the push to the other players online at the player's table (to none when it sits at none).</summary>
		public void SendToOthersAtTable(LobbyPlayer player, ETHotfix.IMessage push)
		{
			if (player.TableId == 0)
			{
				return;
			}
			foreach (ServerSession other in this.OthersAtTable(player))
			{
				other.Send(push);
			}
		}

		/// <summary>
		/// A hit of the player's on a fish, its cost already taken: the fish dies and pays the cost times its
		/// rate (or gives the more that FishSmallGames.cs, FishSpecialCannons.cs, FishSpecialHw.cs and FishSpecialCommon.cs
		/// tell, with the fish the client lists to die with it); the player and the others at the table are told
		/// (M2C_FishDie). A fish not alive gives nothing, nor does a cannon's fish while the player holds a cannon, nor a
		/// black pearl while one plays at the table.
		/// </summary>
		public void HitFish(ServerSession session, long fishId, int rate, long cost, IList<long> auxiliary = null)
		{
			LobbyPlayer player = this.PlayerOf(session);
			FishTable table = this.FishTableOf(player);
			if (!table.Fish.TryGetValue(fishId, out (int ConfigId, int Rate, int ArrayType) fish) || this.HoldsCannonFor(player, fish.ConfigId)
					|| this.PlaysPearlFor(player, fish.ConfigId))
			{
				return;
			}
			long gold = cost * fish.Rate;
			M2C_FishDie die = new M2C_FishDie
			{
				MainFishId = fishId, FishType = (int) EGunType.Gun_500, PlayerId = player.Info.NPlayerId, SumGold = gold, Pb1B1 = rate,
			};
			die.Fishes.Add(new M_FishDieGold { Id = fishId, Gold = gold });
			this.GiveSpecialCannon(player, fishId, fish.ConfigId, rate, die);
			if (!(this.SpecialDeath(player, table, fishId, rate, cost, die, auxiliary) ?? this.GiveSmallGame(player, fish.ConfigId, fish.ArrayType, rate, die)))
			{
				table.Fish.Remove(fishId);
			}
			this.GiveHwSpecial(player, table, fish, rate, cost, die);
			if (fish.ConfigId == (int) FormationFishType.FireDragonBoss || fish.ConfigId == (int) FormationFishType.LightningDragonBoss)
			{
				table.Deaths[die.AwardNoticeId] = (fish.ConfigId, player.Info.NPlayerId);
			}
			++table.Kills;
			// What the fish killed give (a golden peacock killed with another fish is paid apart from SumGold; the
			// lightning dragon's Fishes hold its gold at rate 1).
			this.PayWin(player, cost, System.Math.Max(die.SumGold, System.Linq.Enumerable.Sum(die.Fishes, f => f.Gold)));
			if (die.FishType != (int) EGunType.Gun_500 || fish.ConfigId >= (int) FormationFishType.GoldenPheonixBoss)
			{
				this.Say($"{player.Info.NPlayerId}: fish {fish.ConfigId} hit at rate {rate}, FishType {die.FishType}, {die.Fishes.Count} fish for {die.SumGold}, gold {player.Info.NGold}");
			}
			session.Send(die);
			this.SendToOthersAtTable(player, die);
		}
	}
}
