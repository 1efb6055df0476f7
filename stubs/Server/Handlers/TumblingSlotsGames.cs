// Stand-in for the game server: the spins of the five slots games Zeus, StarLightPrincess,
// SweetBonanza, GatotKaca and MahjongWins. Reels are random in each game's symbol range and size;
// the win is worked out from those reels only as the client's own code and tables do it
// (SlotsHelperComponent.Calculate with SlotsCardRateConfig for the tumbling 6 x 5 games,
// Slots_Mahjong_Helper.Calculate with SlotsMahjongCardRateConfig for Mahjong), and the free spins
// as many as the client's FSMs count (15, SweetBonanza 10, 5 more on a retrigger; Mahjong 12 + 2 a
// scatter over 3). A round (a paid spin and the free spins it starts) wins 5000 x bet at most, as the
// clients count it (not SweetBonanza), and is paid when it ends, as the clients credit it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ETHotfix;
using ETModel;

namespace Server
{
	public sealed class TumblingSlotsGame
	{
		public static readonly TumblingSlotsGame Zeus = new TumblingSlotsGame("Zeus", false, 25);
		public static readonly TumblingSlotsGame StarLightPrincess = new TumblingSlotsGame("StarLightPrincess", false, 25);
		public static readonly TumblingSlotsGame SweetBonanza = new TumblingSlotsGame("SweetBonanza", false, 23);
		public static readonly TumblingSlotsGame Gatot = new TumblingSlotsGame("Gatot", false, 25);
		public static readonly TumblingSlotsGame Mahjong = new TumblingSlotsGame("Mahjong", true, 18);

		public static readonly TumblingSlotsGame[] All = { Zeus, StarLightPrincess, SweetBonanza, Gatot, Mahjong };

		public EServerGameId Id => (EServerGameId) Enum.Parse(typeof(EServerGameId), "Slots_" + this.Name);

		/// <summary>Settle types of the client (E_Settle_Type): a bet, a bet with more scatters, bought free spins.</summary>
		public const int Normal = 0, UpScatter = 1, BuyFree = 2;

		/// <summary>The client's costs in hundredths of the bet (Up_Scatter_Rate, BuyFree_Rate of each main component).</summary>
		public const long UpScatterRate = 125;

		public readonly string Name;
		public readonly bool IsMahjong;
		public readonly int MaxSymbol;
		public readonly int ReelCount;
		public readonly int Rows;
		/// <summary>The symbols a reel holds at least: its shown rows, and in Mahjong the two its column keeps beyond them (6 items).</summary>
		public readonly int Depth;
		public readonly int ScatterSymbol;
		public readonly long BuyFreeRate;

		public static Random Random = new Random();

		private TumblingSlotsGame(string name, bool isMahjong, int maxSymbol)
		{
			this.Name = name;
			this.IsMahjong = isMahjong;
			this.MaxSymbol = maxSymbol;
			this.ReelCount = isMahjong? 5 : 6;
			this.Rows = isMahjong? 4 : 5;
			this.Depth = isMahjong? 6 : 5;
			this.ScatterSymbol = isMahjong? 9 : 10;
			this.BuyFreeRate = isMahjong? 5000 : 10000;
		}

		/// <summary>The free spins an account has won and not played yet.</summary>
		public sealed class FreeGame
		{
			public long Bet;
			public int Total;
			public int Used;
			public int CarriedRate;
			public M_Slots_Zeus_Info Last;
			public Record Record;

			/// <summary>What the round has won so far (its paid spin's too), as the client counts it (ScoreWin).</summary>
			public long Gold => this.Record.Win;
		}

		/// <summary>A settled round of play: a paid spin and the free spins it started, for the ranks' play back.</summary>
		public sealed class Record
		{
			public long Bet;
			public long Win;
			public readonly List<M_Slots_Zeus_Info> Spins = new List<M_Slots_Zeus_Info>();
		}

		public FreeGame FreeGameOf(GameServer server, long accountId)
		{
			server.SlotsFreeGames.TryGetValue((this, accountId), out FreeGame freeGame);
			return freeGame;
		}

		/// <summary>A paid spin: takes its cost from the player's gold and pays the win, or starts free spins on enough scatters (the round is paid when they end).</summary>
		public M_Slots_Zeus_Info Settle(LobbyPlayer player, long accountId, long bet, int type, out bool isFreeGame)
		{
			long cost = type == BuyFree? bet * this.BuyFreeRate / 100 : type == UpScatter? bet * UpScatterRate / 100 : bet;
			isFreeGame = false;
			if (bet <= 0 || player.Info.NGold < cost || this.FreeGameOf(player.Server, accountId) != null)
			{
				return null;
			}
			player.Server.TakeBet(player, cost);
			int scatters = type == BuyFree? this.FreeTrigger : type == UpScatter? Random.Next(0, this.FreeTrigger + 1) : 0;
			M_Slots_Zeus_Info info = this.Play(bet, scatters, 0, 0, out int scatterCount, out _, out _);
			Record record = new Record { Bet = bet, Win = info.Gold };
			record.Spins.Add(info);
			if (scatterCount >= this.FreeTrigger)
			{
				isFreeGame = true;
				player.Server.SlotsFreeGames[(this, accountId)] = new FreeGame() { Bet = bet, Total = this.FreeCount(scatterCount, 0), Last = info, Record = record };
			}
			else
			{
				this.Settled(player, record);
			}
			return info;
		}

		/// <summary>One free spin of the account's free game; null when it has none left.</summary>
		public M_Slots_Zeus_Info PlayFree(LobbyPlayer player, long accountId, out int remaining)
		{
			remaining = 0;
			FreeGame freeGame = this.FreeGameOf(player.Server, accountId);
			if (freeGame == null)
			{
				return null;
			}
			M_Slots_Zeus_Info info = this.Play(freeGame.Bet, 0, this.IsMahjong? -1 : freeGame.CarriedRate, freeGame.Gold, out int scatterCount, out int rate, out bool capped);
			freeGame.CarriedRate = this == SweetBonanza? 0 : rate;
			freeGame.Used++;
			// A free spin stakes nothing, and is play all the same (the idle time starts again).
			player.Server.TakeBet(player, 0);
			if (capped)
			{
				// The client ends the free spins once the round reaches 5000 x bet.
				freeGame.Total = freeGame.Used;
			}
			else if (scatterCount >= 3)
			{
				freeGame.Total = this.FreeCount(scatterCount, freeGame.Total);
			}
			freeGame.Last = info;
			freeGame.Record.Spins.Add(info);
			freeGame.Record.Win += info.Gold;
			remaining = freeGame.Total - freeGame.Used;
			if (remaining <= 0)
			{
				player.Server.SlotsFreeGames.Remove((this, accountId));
				this.Settled(player, freeGame.Record);
			}
			return info;
		}

		/// <summary>A round ended: its win paid (with its spins, which the win ranks play back).</summary>
		private void Settled(LobbyPlayer player, Record record)
		{
			M_Rank_Info played = new M_Rank_Info { Bet = record.Bet };
			foreach (M_Slots_Zeus_Info spin in record.Spins)
			{
				M_Slots_Info shown = new M_Slots_Info();
				foreach (M_Slots_Zeus_Item reel in spin.Result)
				{
					M_Slots_Item item = new M_Slots_Item();
					item.Result.AddRange(reel.Result);
					shown.Result.Add(item);
				}
				played.Info.Add(shown);
			}
			player.Server.PayWin(player, record.Bet, record.Win, played);
		}

		/// <summary>
		/// A spin of a round that has won `won` so far; its gold is what the client credits of it, the
		/// round 5000 x bet at most (none in SweetBonanza): Mahjong's wins and the line wins are cut at
		/// the cap, and where the multipliers count (the client's multiplier path) the whole spin is;
		/// reaching the cap there, or in Mahjong, ends free spins (capped).
		/// </summary>
		public M_Slots_Zeus_Info Play(long bet, int scatters, int carriedRate, long won, out int scatterCount, out int rate, out bool capped)
		{
			M_Slots_Zeus_Info info = this.Spin(bet, scatters, carriedRate, out scatterCount, out rate);
			long cap = bet * 5000, gold = info.Gold;
			capped = false;
			if (this.IsMahjong || rate != carriedRate)
			{
				capped = this != SweetBonanza && won + gold >= cap;
				gold = capped? Math.Max(cap - won, 0) : gold;
			}
			else if (this != SweetBonanza)
			{
				long scatterWin = scatterCount > 3? WinRate(10, scatterCount) / 100 * bet : 0;
				gold = Math.Min(gold - scatterWin, Math.Max(cap - won, 0)) + scatterWin;
			}
			info.Gold = gold;
			info.Multiple = (int) (gold * 100 / bet);
			return info;
		}

		/// <summary>Scatters that start free spins: 4 in the tumbling games (ScatterCount > 3), 3 in Mahjong; in free spins 3 add more in all.</summary>
		public int FreeTrigger => this.IsMahjong? 3 : 4;

		public int FreeCount(int scatterCount, int total)
		{
			if (this.IsMahjong)
			{
				return total + 12 + (scatterCount - 3) * 2;
			}
			return total == 0? (this == SweetBonanza? 10 : 15) : total + 5;
		}

		/// <summary>
		/// The reels of one spin: each reel its shown rows, then the symbols that drop in as wins are
		/// taken away, as many as the client's cascade takes; at least the given number of scatters.
		/// </summary>
		public M_Slots_Zeus_Info Spin(long bet, int scatters, int carriedRate, out int scatterCount, out int rate)
		{
			List<List<int>> source = new List<List<int>>();
			for (int i = 0; i < this.ReelCount; i++)
			{
				source.Add(new List<int>());
				for (int j = 0; j < this.Depth; j++)
				{
					source[i].Add(this.RandomSymbol(i, source[i]));
				}
			}
			List<int> reels = new List<int>();
			for (int i = 0; i < this.ReelCount; i++)
			{
				reels.Insert(Random.Next(0, reels.Count + 1), i);
			}
			for (int i = 0; i < scatters && i < this.ReelCount; i++)
			{
				List<int> reel = source[reels[i]];
				int row = Random.Next(0, this.Rows), had = reel.IndexOf(this.ScatterSymbol);
				if (had >= 0 && this.OneScatterAReel)
				{
					reel[had] = reel[row];
				}
				reel[row] = this.ScatterSymbol;
			}
			long gold = this.IsMahjong? this.Mahjong_Cascade(source, bet, carriedRate < 0, out scatterCount, out rate) : this.Tumble(source, bet, carriedRate, out scatterCount, out rate);
			M_Slots_Zeus_Info info = new M_Slots_Zeus_Info() { Gold = gold, Multiple = (int) (gold * 100 / bet) };
			foreach (List<int> reel in source)
			{
				M_Slots_Zeus_Item item = new M_Slots_Zeus_Item();
				item.Result.AddRange(reel);
				info.Result.Add(item);
			}
			return info;
		}

		/// <summary>Reels that show one scatter at most: Gatot's sounds count them 1 to 6 (FUIGatot_ScrollComponent.ScatterShow), Mahjong's go by the reel that shows one (FUIMahjong_ScrollComponent.ScatterShow).</summary>
		private bool OneScatterAReel => this == Gatot || this.IsMahjong;

		/// <summary>
		/// A reel's next symbol, after those it holds (drawn): Mahjong's first reel has no wild or gold one (its first symbols start
		/// the ways, and have pays); a reel holds one multiplier at most, as the play-back counts them (SlotsGamePlayBackComponent.GetAllOdd),
		/// and in Gatot and Mahjong one scatter, Mahjong's rarer, so that free spins seldom add more.
		/// </summary>
		private int RandomSymbol(int reel, List<int> drawn)
		{
			int roll = Random.Next(0, 100);
			if (roll < (this.IsMahjong? 2 : 4) && !(this.OneScatterAReel && drawn.Contains(this.ScatterSymbol)))
			{
				return this.ScatterSymbol;
			}
			if (!this.IsMahjong && roll >= 4 && roll < 8 && !drawn.Any(symbol => symbol > 10))
			{
				return Random.Next(11, this.MaxSymbol + 1);
			}
			if (this.IsMahjong && roll >= 4 && roll < 12 && reel > 0)
			{
				return Random.Next(10, this.MaxSymbol + 1);
			}
			return Random.Next(1, this.IsMahjong? 9 : 10);
		}

		/// <summary>
		/// SlotsHelperComponent.Calculate and GetAllResult, cascade after cascade: a symbol under 10
		/// seen 8 times or more pays GetWinRate * bet / 100 and is taken away; the multipliers (over
		/// 10) on the last grid, with the free game's carried ones, multiply the line wins, where there are any (SlotsZeusMainFSMComponent's multiplier path); 4 scatters or
		/// more pay GetWinRate(10, n) / 100 x bet.
		/// </summary>
		private long Tumble(List<List<int>> source, long bet, int carriedRate, out int scatterCount, out int rate)
		{
			List<List<int>> reels = source.ConvertAll(r => new List<int>(r));
			long lineWin = 0;
			scatterCount = 0;
			while (true)
			{
				Dictionary<int, int> counts = new Dictionary<int, int>();
				for (int i = 0; i < this.ReelCount; i++)
				{
					for (int j = 0; j < this.Rows; j++)
					{
						int symbol = reels[i][j];
						if (symbol < 10)
						{
							counts[symbol] = counts.TryGetValue(symbol, out int n)? n + 1 : 1;
						}
					}
				}
				List<int> winners = new List<int>();
				foreach (KeyValuePair<int, int> pair in counts)
				{
					if (pair.Value > 7)
					{
						winners.Add(pair.Key);
						lineWin += WinRate(pair.Key, pair.Value) * bet / 100;
					}
				}
				if (winners.Count == 0)
				{
					break;
				}
				for (int i = 0; i < this.ReelCount; i++)
				{
					for (int j = this.Rows - 1; j >= 0; j--)
					{
						if (winners.Contains(reels[i][j]))
						{
							reels[i].RemoveAt(j);
						}
					}
					while (reels[i].Count < this.Depth)
					{
						int symbol = this.RandomSymbol(i, reels[i]);
						reels[i].Add(symbol);
						source[i].Add(symbol);
					}
				}
			}
			int multiples = 0;
			for (int i = 0; i < this.ReelCount; i++)
			{
				for (int j = 0; j < this.Rows; j++)
				{
					int symbol = reels[i][j];
					if (symbol == 10)
					{
						scatterCount++;
					}
					if (symbol > 10)
					{
						multiples += MultipleOf(symbol);
					}
				}
			}
			// The multipliers (with the free spins' carried ones) count only where the last grid has one and a line won.
			rate = carriedRate;
			if (lineWin > 0 && multiples > 0)
			{
				rate += multiples;
				lineWin *= rate;
			}
			long scatterWin = scatterCount > 3? WinRate(10, scatterCount) / 100 * bet : 0;
			return lineWin + scatterWin;
		}

		/// <summary>
		/// Slots_Mahjong_Helper.Calculate and GetAllResult: a symbol of reel 1 found (or a wild 10, or
		/// its gold form + 10) on 3 reels or more in a row pays the product of its counts on those
		/// reels x GetWinRate / 100 x bet x the cascade's multiple; the winners go (a gold one turns wild) and the rest tumble.
		/// Scatters (9) are counted on the last grid, as the client counts them once a drop pays nothing.
		/// </summary>
		private long Mahjong_Cascade(List<List<int>> source, long bet, bool isFree, out int scatterCount, out int rate)
		{
			List<List<int>> reels = source.ConvertAll(r => new List<int>(r));
			long gold = 0;
			rate = 0;
			for (int round = 0; round < 20; round++)
			{
				long roundRate = 0;
				Dictionary<int, List<int>> remove = new Dictionary<int, List<int>>();
				for (int i = 0; i < this.ReelCount; i++)
				{
					remove[i] = new List<int>();
				}
				HashSet<int> first = new HashSet<int>(reels[0].GetRange(0, this.Rows));
				first.Remove(9);
				foreach (int symbol in first)
				{
					int total = 1;
					for (int i = 1; i < this.ReelCount; i++)
					{
						List<int> shown = reels[i].GetRange(0, this.Rows);
						if (!shown.Contains(10) && !shown.Contains(symbol) && !shown.Contains(symbol + 10))
						{
							break;
						}
						total++;
					}
					if (total < 3)
					{
						continue;
					}
					long ways = 1;
					for (int i = 0; i < total; i++)
					{
						int count = 0;
						for (int j = 0; j < this.Rows; j++)
						{
							int s = reels[i][j];
							if (s == 10 || s == symbol || s == symbol + 10)
							{
								count++;
								if (!remove[i].Contains(j))
								{
									remove[i].Add(j);
								}
							}
						}
						ways *= count;
					}
					roundRate += ways * MahjongWinRate(symbol, total);
				}
				if (roundRate == 0)
				{
					break;
				}
				gold += bet * roundRate / 100 * (isFree? 2 : 1) * mahjongLadder[Math.Min(round, 3)];
				for (int i = 0; i < this.ReelCount; i++)
				{
					remove[i].Sort();
					remove[i].Reverse();
					foreach (int j in remove[i])
					{
						if (reels[i][j] > 10)
						{
							reels[i][j] = 10;
						}
						else
						{
							reels[i].RemoveAt(j);
						}
					}
					while (reels[i].Count < this.Depth)
					{
						int symbol = this.RandomSymbol(i, reels[i]);
						reels[i].Add(symbol);
						source[i].Add(symbol);
					}
				}
			}
			scatterCount = 0;
			for (int i = 0; i < this.ReelCount; i++)
			{
				scatterCount += reels[i].GetRange(0, this.Rows).Count(symbol => symbol == 9);
			}
			return gold;
		}

		/// <summary>The multiple of the n-th cascade of a Mahjong spin (Slots_Mahjong_Helper.GetMultiple; twice in free spins).</summary>
		private static readonly int[] mahjongLadder = { 1, 2, 3, 5 };

		private static readonly Dictionary<int, int> multiples = new Dictionary<int, int>()
		{
			[11] = 2, [12] = 3, [13] = 4, [14] = 5, [15] = 6, [16] = 8, [17] = 10, [18] = 12, [19] = 15, [20] = 20,
			[21] = 25, [22] = 50, [23] = 100, [24] = 250, [25] = 500,
		};

		/// <summary>The value of a multiplier symbol (SlotsHelperComponent.Multiple_Dic).</summary>
		public static int MultipleOf(int symbol)
		{
			return multiples[symbol];
		}

		/// <summary>SlotsHelperComponent.GetWinRate: scatters pay for exactly 4, 5 or 6; others for 8-9, 10-11, 12 or more.</summary>
		public static int WinRate(int cardType, int count)
		{
			SlotsCardRateConfig row = Row<SlotsCardRateConfig>(cardType);
			if (cardType == 10)
			{
				return count == 4? row.rate_1 : count == 5? row.rate_2 : count == 6? row.rate_3 : 0;
			}
			return count >= 12? row.rate_3 : count >= 10? row.rate_2 : count >= 8? row.rate_1 : 0;
		}

		/// <summary>Slots_Mahjong_Helper.GetWinRate: 3, 4 or 5 reels.</summary>
		public static int MahjongWinRate(int cardType, int count)
		{
			SlotsMahjongCardRateConfig row = Row<SlotsMahjongCardRateConfig>(cardType);
			return count == 5? row.rate_3 : count == 4? row.rate_2 : count == 3? row.rate_1 : 0;
		}

		private static readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();

		/// <summary>A row of a per-game table of the client (Res/Bundles/gameconfig.unity3d/<Row>.txt).</summary>
		public static T Row<T>(long id) where T : IGameConfig
		{
			if (!tables.TryGetValue(typeof(T), out object rows))
			{
				List<T> list = new List<T>();
				string path = Path.Combine(UnityEngine.Application.dataPath, "Bundles", "gameconfig.unity3d", typeof(T).Name + ".txt");
				foreach (string line in File.ReadAllLines(path))
				{
					if (line.Trim().Length > 0)
					{
						list.Add(JsonHelper.FromJson<T>(line));
					}
				}
				tables[typeof(T)] = rows = list;
			}
			return ((List<T>) rows).Find(row => row.Id == id);
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>The free spins owed in this server's slots games (TumblingSlotsGame), by game and account.</summary>
		public readonly Dictionary<(TumblingSlotsGame, long), TumblingSlotsGame.FreeGame> SlotsFreeGames = new Dictionary<(TumblingSlotsGame, long), TumblingSlotsGame.FreeGame>();
	}
}
