// Stand-in for the game server: the spins of the seven slots games DFDC, DFDC_2, FFF, WL, WL_2,
// PANDA and PigBank. A spin takes its stake (the bet sent times the game's base score, as the
// client takes it) and draws each reel from the symbols the game's own Slots*Helper lists for that
// reel (its plain or small-prize lists; WL's and WL_2's free-game lists in free games, for the
// dragon), a scatter or a wild at most once on a reel and seldom; the reels are scored by the lines, ways and scatters that helper's Calculate finds (FFF
// by SlotsFFFHelper's own pays), each paying the bet times the plain pay table below (the client
// reads none). Free games, dragon picks, turntables and bonus games are kept per account until
// played, and their wins paid when the round ends, as the client credits them; a free game played
// is play (the idle time starts again), and so is a feature chosen (its handler). DFDC, DFDC_2 and
// PigBank keep jackpot pools per bet, fed by 1 % of each stake. Rounds and pools are each server's own (GameServer).
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Google.Protobuf.Collections;

namespace Server
{
	public sealed class LineSlotsGame
	{
		public static Random Random = new Random();

		/// <summary>Pay of a run by its length (index), times the symbol's value and the bet.</summary>
		private static readonly int[] lengths = { 0, 0, 1, 2, 5, 15 };

		public static readonly LineSlotsGame DFDC = new LineSlotsGame(EServerGameId.Slots_DFDC, 88, 88,
			new[] { 0, 4, 4, 5, 5, 7, 9, 14, 0, 18, 0, 27, 0, 36, 0, 54, 0, 54 }, new[] { 0, 10, 25, 50, 500 }, new[] { 0, 10, 20, 30, 40 });
		public static readonly LineSlotsGame DFDC_2 = new LineSlotsGame(EServerGameId.Slots_DFDC_2, 88, 88,
			new[] { 0, 4, 4, 5, 5, 7, 9, 14, 0, 18, 0, 27, 0, 36, 0, 54, 0, 54 }, new[] { 0, 10, 25, 50, 500 }, new[] { 0, 0, 0, 0, 100 });
		public static readonly LineSlotsGame FFF = new LineSlotsGame(EServerGameId.Slots_FFF, 9, 9, null, null, null);
		public static readonly LineSlotsGame WL = new LineSlotsGame(EServerGameId.Slots_WL, 30, 30,
			new[] { 0, 4, 4, 5, 5, 6, 8, 0, 9, 11, 15, 19, 0, 22, 22, 22, 22, 22, 22 }, null, null);
		public static readonly LineSlotsGame WL_2 = new LineSlotsGame(EServerGameId.Slots_WL_2, 1, 30,
			new[] { 0, 4, 4, 5, 5, 6, 8, 0, 9, 11, 15, 19, 0, 22, 22, 22, 22, 22, 22 }, null, null);
		public static readonly LineSlotsGame PANDA = new LineSlotsGame(EServerGameId.Slots_PANDA, 25, 25,
			new[] { 0, 4, 4, 6, 6, 8, 10, 12, 16, 20, 30, 30 }, null, null);
		public static readonly LineSlotsGame PigBank = new LineSlotsGame(EServerGameId.Slots_PigBank, 50, 50,
			new[] { 0, 4, 4, 5, 5, 7, 10, 12, 18, 24, 24 }, new[] { 0, 10, 50, 100, 500 }, new[] { 0, 0, 0, 40, 60 });

		public static readonly LineSlotsGame[] All = { DFDC, DFDC_2, FFF, WL, WL_2, PANDA, PigBank };

		/// <summary>The game of a room (EServerMapId *_Room_*), null where it is none of these.</summary>
		public static LineSlotsGame OfRoom(int roomId)
		{
			return All.FirstOrDefault(game => (int) game.Id == GameServer.GameOfRoom(roomId));
		}

		public readonly EServerGameId Id;

		/// <summary>The client's BaseScore: the stake is the bet sent times it.</summary>
		public readonly int BaseScore;

		/// <summary>The parts of the stake a value of the pay table is (the client's lines, or WL's for WL_2).</summary>
		private readonly int units;

		private readonly int[] values;

		/// <summary>Jackpot tiers 1 to 4 (Mini, Minor, Major, Grand): a seed in stakes, and a share in % of the pool.</summary>
		private readonly int[] seeds;

		private readonly int[] shares;

		private LineSlotsGame(EServerGameId id, int baseScore, int units, int[] values, int[] seeds, int[] shares)
		{
			this.Id = id;
			this.BaseScore = baseScore;
			this.units = units;
			this.values = values;
			this.seeds = seeds;
			this.shares = shares;
		}

		/// <summary>The free games an account has won and not finished: their count, what they won so far, the last reels.</summary>
		public sealed class Round
		{
			public long Bet;
			public int Total;
			public int Used;
			public long Gold;
			public long TriggerGold;
			public RepeatedField<int> Last;
			/// <summary>WL, WL_2: the dragon picked (E_WL_LongType), -1 before the pick.</summary>
			public int LongType = -1;
			/// <summary>A choice the player still has to make: WL's and WL_2's dragon, PANDA's turntable, PigBank's bonus or free games.</summary>
			public bool Pending;
			/// <summary>PANDA: the scatters that started the turntable.</summary>
			public int Scatters;
		}

		/// <summary>One spin's reels (row by row) and what they won.</summary>
		public sealed class Spin
		{
			public RepeatedField<int> Reels;
			public long Gold;
			public int JPType;
			public long JPGold;
			public int Overall;
			public int DragonOdds;
			public int RedOdds;
			public long RedPacketGold;
			/// <summary>PigBank: 1 a bonus game from six pigs (Bonus), 2 three banks or more, else 0.</summary>
			public int Type;
			public M_Slots_PiggyBanker_Bonus_Info Bonus;
		}

		public Round RoundOf(GameServer server, long accountId)
		{
			server.SlotsRounds.TryGetValue((this, accountId), out Round round);
			return round;
		}

		/// <summary>The bet a table starts at: the first row of the game's bet table (the client's).</summary>
		public long FirstBet => SlotsRules.FirstRow(this.Id.ToString().Substring("Slots_".Length) + "YaFenRateConfig", "rate");

		public bool HasJackpot => this.seeds != null;

		public long Stake(long bet)
		{
			return bet * this.BaseScore;
		}

		/// <summary>A jackpot tier's value at a bet: its seed in stakes and its share of the bet's pool.</summary>
		public long Jackpot(GameServer server, long bet, int tier)
		{
			server.SlotsPools.TryGetValue((this, bet), out long pool);
			return this.seeds[tier] * this.Stake(bet) + pool * this.shares[tier] / 100;
		}

		private long TakeJackpot(GameServer server, long bet, int tier)
		{
			long gold = this.Jackpot(server, bet, tier);
			server.SlotsPools.TryGetValue((this, bet), out long pool);
			server.SlotsPools[(this, bet)] = pool - pool * this.shares[tier] / 100;
			return gold;
		}

		/// <summary>A paid spin: null where it is refused (no bet, too little gold, free games still to play).</summary>
		public Spin Settle(LobbyPlayer player, long accountId, long bet)
		{
			if (bet <= 0 || this.RoundOf(player.Server, accountId) != null || !player.Server.TakeBet(player, this.Stake(bet)))
			{
				return null;
			}
			if (this.seeds != null)
			{
				player.Server.SlotsPools.TryGetValue((this, bet), out long pool);
				player.Server.SlotsPools[(this, bet)] = pool + this.Stake(bet) / 100;
			}
			Round round = new Round { Bet = bet };
			Spin spin = this.Play(player.Server, round, false);
			player.Server.PayWin(player, this.Stake(bet), spin.Gold + spin.JPGold);
			if (round.Total > 0 || round.Pending)
			{
				round.TriggerGold = spin.Gold + spin.JPGold;
				round.Last = spin.Reels;
				player.Server.SlotsRounds[(this, accountId)] = round;
			}
			return spin;
		}

		/// <summary>One free game of the account's round; null where none is owed. The round's wins are paid with its last game.</summary>
		public Spin PlayFree(LobbyPlayer player, long accountId, out int remaining)
		{
			remaining = 0;
			Round round = this.RoundOf(player.Server, accountId);
			if (round == null || round.Pending || round.Used >= round.Total)
			{
				return null;
			}
			round.Used++;
			// A free game stakes nothing, and is play all the same, as the tumbling games' free spins.
			player.Server.TakeBet(player, 0);
			Spin spin = this.Play(player.Server, round, true);
			round.Gold += spin.Gold + spin.JPGold;
			round.Last = spin.Reels;
			remaining = round.Total - round.Used;
			this.EndIfOver(player, accountId, round);
			return spin;
		}

		private void EndIfOver(LobbyPlayer player, long accountId, Round round)
		{
			if (round.Used >= round.Total && !round.Pending)
			{
				player.Server.SlotsRounds.Remove((this, accountId));
				player.Server.PayWin(player, this.Stake(round.Bet), round.Gold);
			}
		}

		/// <summary>WL, WL_2: the dragon picked (E_WL_LongType) gives the round its free games.</summary>
		public bool Pick(GameServer server, long accountId, int longType)
		{
			Round round = this.RoundOf(server, accountId);
			if (round == null || !round.Pending || longType < 0 || longType > 4)
			{
				return false;
			}
			round.Pending = false;
			round.LongType = longType;
			round.Total += this.FreeGameTimes(longType);
			return true;
		}

		private int FreeGameTimes(int longType)
		{
			return (this.Id == EServerGameId.Slots_WL? SlotsWLHelper.GetFreeGameTimes() : SlotsWL_2Helper.GetFreeGameTimes())[longType];
		}

		/// <summary>PANDA: the turntable turned, its multiple of scatter times by free games (SlotsPANDAHelper's rings) added to the round.</summary>
		public bool TurnTable(GameServer server, long accountId, out int scatters, out int count)
		{
			Round round = this.RoundOf(server, accountId);
			scatters = count = 0;
			if (round == null || !round.Pending)
			{
				return false;
			}
			scatters = round.Scatters;
			List<int> small = SlotsPANDAHelper.ScaterTimes_Dic[scatters];
			List<int> big = SlotsPANDAHelper.FreeGameTimes_Dic[scatters];
			count = small[Random.Next(small.Count)] * big[Random.Next(big.Count)];
			round.Total += count;
			round.Pending = false;
			return true;
		}

		/// <summary>
		/// PANDA: the prize taken in place of the free games left, 4 to 118 times the bet a game
		/// (the range the client shows); ends the round. totalGold is the round's whole win.
		/// </summary>
		public long Immediate(LobbyPlayer player, long accountId, out long totalGold)
		{
			Round round = this.RoundOf(player.Server, accountId);
			totalGold = 0;
			if (round == null || round.Pending)
			{
				return -1;
			}
			long prize = round.Bet * Random.Next(4, 119) * (round.Total - round.Used);
			round.Gold += prize;
			totalGold = round.TriggerGold + round.Gold;
			round.Used = round.Total;
			this.EndIfOver(player, accountId, round);
			return prize;
		}

		/// <summary>PigBank: the free games the banks give (SlotsPigBankHelper), chosen over the bonus game.</summary>
		public bool ChooseFreeGames(GameServer server, long accountId)
		{
			Round round = this.RoundOf(server, accountId);
			if (round == null || !round.Pending)
			{
				return false;
			}
			round.Pending = false;
			round.Total += SlotsPigBankHelper.Calculate(round.Last).FreeGameCount;
			return true;
		}

		/// <summary>PigBank: the bonus game the banks give, chosen over the free games: played and paid at once.</summary>
		public M_Slots_PiggyBanker_Bonus_Info ChooseBonus(LobbyPlayer player, long accountId)
		{
			Round round = this.RoundOf(player.Server, accountId);
			if (round == null || !round.Pending)
			{
				return null;
			}
			player.Server.SlotsRounds.Remove((this, accountId));
			M_Slots_PiggyBanker_Bonus_Info bonus = this.BonusGame(player.Server, round.Bet, round.Last, new List<int>(), SlotsPigBankHelper.Calculate(round.Last).BonusGameCount);
			player.Server.PayWin(player, this.Stake(round.Bet), bonus.Gold);
			return bonus;
		}

		/// <summary>The spin's reels, scored; free games won go to the round.</summary>
		private Spin Play(GameServer server, Round round, bool isFree)
		{
			Spin spin = new Spin();
			long bet = round.Bet;
			const E_Slots_CardRandomType small = E_Slots_CardRandomType.Small_Prize, plain = E_Slots_CardRandomType.Reel_Random;
			switch (this.Id)
			{
				case EServerGameId.Slots_DFDC:
				case EServerGameId.Slots_DFDC_2:
				{
					bool first = this.Id == EServerGameId.Slots_DFDC;
					// DFDC_2's gong stands on the middle reels only, and is kept more often.
					spin.Reels = Reels((c, r) => first? SlotsDFDCHelper.GetDFDCRandomSlotsItem(5, c, plain) : SlotsDFDC_2Helper.GetDFDC_2RandomSlotsItem(c, plain),
							(16, first || isFree? 2 : 1), (17, 1));
					List<List<int>> groups;
					List<int> luo, fu;
					if (first)
					{
						SlotsDFDCResult result = SlotsDFDCHelper.Calculate(spin.Reels);
						(groups, luo, fu) = (result.result, result.luo, result.fu);
					}
					else
					{
						SlotsDFDC_2Result result = SlotsDFDC_2Helper.Calculate(spin.Reels);
						(groups, luo, fu) = (result.result, result.luo, result.fu);
					}
					spin.Gold = this.Ways(spin.Reels, groups, bet, 16, s => s == 17);
					// Three gongs give ten free games, in the free games too; bats on the three middle reels of a
					// paid spin a jackpot,
					// Mini most often (80 %, 15 %, 4 %, Grand 1 %).
					if (luo.Count >= 3)
					{
						round.Total += 10;
					}
					if (fu.Select(cell => cell / 3).Where(reel => reel >= 1 && reel <= 3).Distinct().Count() == 3 && !isFree)
					{
						int tier = Random.Next(100);
						spin.JPType = tier < 80? 1 : tier < 95? 2 : tier < 99? 3 : 4;
						spin.JPGold = this.TakeJackpot(server, bet, spin.JPType);
					}
					break;
				}
				case EServerGameId.Slots_FFF:
				{
					// Each of the 15 cells is a reel of its own (column by column); the gold fa stands on top cells only.
					spin.Reels = Reels((c, r) => SlotsFFFHelper.GetFFFRandomSlotsItem(c * 3 + r, small), ((int) E_FFF_CardType.card_ShiZhi, isFree? 4 : 2),
						((int) E_FFF_CardType.card_Fa_Gold, 3), ((int) E_FFF_CardType.card_Fa_Silver, 3));
					SlotsFFFResult result = SlotsFFFHelper.Calculate(spin.Reels, isFree);
					foreach (List<List<int>> line in result.resultDic.Values)
					{
						spin.Gold += SlotsFFFHelper.GetLineGetMultiply(line, result.finalResult) * bet;
					}
					// The whole screen one symbol (the fa standing in): the client's all-win of that symbol.
					List<int> kinds = result.finalResult.Where(s => s != (int) E_FFF_CardType.card_Fa_Gold && s != (int) E_FFF_CardType.card_Fa_Silver).Distinct().ToList();
					if (result.resultDic.Count > 0 && kinds.Count <= 1)
					{
						spin.Overall = kinds.Count == 1? kinds[0] : (int) E_FFF_CardType.card_Fa_Gold;
					}
					round.Total += result.FreeGameCount;
					break;
				}
				case EServerGameId.Slots_WL:
				case EServerGameId.Slots_WL_2:
				{
					bool first = this.Id == EServerGameId.Slots_WL;
					spin.Reels = Reels((c, r) => isFree? (first? SlotsWLHelper.GetFreeGameSlotsItem((E_WL_LongType) round.LongType, c)
							: SlotsWL_2Helper.GetFreeGameSlotsItem((E_WL_2LongType) round.LongType, c))
							: first? SlotsWLHelper.GetWLRandomSlotsItem(c, small) : SlotsWL_2Helper.GetWL_2RandomSlotsItem(c, small),
							(7, 2), (12, isFree? 2 : 1), (13, 2), (14, 2), (15, 2), (16, 2), (17, 2), (18, 2));
					List<List<int>> groups;
					List<int> coins, packets;
					if (first)
					{
						SlotsWLResult result = SlotsWLHelper.Calculate(spin.Reels, isFree);
						(groups, coins, packets) = (result.result, result.TongQian, result.HongBao);
					}
					else
					{
						SlotsWL_2Result result = SlotsWL_2Helper.Calculate(spin.Reels);
						(groups, coins, packets) = (result.result, result.TongQian, result.HongBao);
					}
					spin.Gold = this.Ways(spin.Reels, groups, bet, (int) E_WL_ItemType.YellowSea, s => s >= 13);
					if (isFree)
					{
						// The picked dragon's multiple: the fewer its free games, the higher.
						int[] odds = dragonOdds[round.LongType];
						spin.DragonOdds = odds[Random.Next(odds.Length)];
						spin.Gold *= spin.DragonOdds;
						// WL's red packets on both outer reels pay a stake each; WL_2's, three or more, its jackpot.
						if (first && packets.Count > 0)
						{
							spin.RedOdds = packets.Count;
							spin.Gold += spin.RedOdds * this.Stake(bet);
						}
						if (!first && packets.Count >= 3)
						{
							spin.JPType = Math.Min(packets.Count - 2, 4);
							spin.RedPacketGold = redPackets[spin.JPType] * this.Stake(bet);
							spin.Gold += spin.RedPacketGold;
						}
					}
					// Three coins: the dragon pick, or in the free games the picked dragon's free games again.
					if (coins.Count >= 3)
					{
						round.Total += isFree? this.FreeGameTimes(round.LongType) : 0;
						round.Pending = !isFree;
					}
					break;
				}
				case EServerGameId.Slots_PANDA:
				{
					spin.Reels = Reels((c, r) => SlotsPANDAHelper.GetPANDARandomSlotsItem(c, plain), ((int) E_Panda_Icon.TianCheng, isFree? 4 : 2),
						((int) E_Panda_Icon.Acacia, 2));
					SlotsPANDAResult result = SlotsPANDAHelper.Calculate(spin.Reels);
					// A run is listed once for each length from 3 (one list): paid once.
					foreach (List<int> line in result.result.Distinct())
					{
						spin.Gold += this.Line(result.finalResult, line, bet, (int) E_Panda_Icon.Acacia);
					}
					// Three scatters or more: the turntable, in the free games too.
					if (result.TaiJi.Count >= 3)
					{
						round.Pending = true;
						round.Scatters = result.TaiJi.Count;
					}
					break;
				}
				case EServerGameId.Slots_PigBank:
				{
					spin.Reels = Reels((c, r) => isFree? SlotsPigBankHelper.GetFreeGameSlotsItem(c) : SlotsPigBankHelper.GetNormalSlotsItem(c),
						((int) NormalItemType.Bank, isFree? 4 : 2), ((int) NormalItemType.Ten, 2));
					SlotsPigBankResult result = SlotsPigBankHelper.Calculate(spin.Reels);
					if (result.pig.Count >= 6)
					{
						// Six pigs: the bonus game on these reels, in place of their lines.
						spin.Type = 1;
						List<int> pigs = Enumerable.Range(0, 15).Where(i => spin.Reels[i] == (int) NormalItemType.Piggy).ToList();
						spin.Bonus = this.BonusGame(server, bet, spin.Reels, pigs, 3);
						spin.Gold = spin.Bonus.Gold;
						break;
					}
					foreach (List<int> line in result.result_Dic.Values)
					{
						spin.Gold += this.Line(result.finalResult, line, bet, (int) NormalItemType.Ten);
					}
					// Three banks: the choice of bonus or free games; in the free games, free games again.
					if (result.bank.Count >= 3)
					{
						spin.Type = isFree? 0 : 2;
						round.Pending = !isFree;
						round.Total += isFree? result.FreeGameCount : 0;
					}
					break;
				}
			}
			return spin;
		}

		/// <summary>The multiples of WL's and WL_2's dragons (E_WL_LongType 0 to 4, 10 to 25 free games).</summary>
		private static readonly int[][] dragonOdds = { new[] { 2, 3, 5 }, new[] { 2, 2, 3 }, new[] { 1, 2, 3 }, new[] { 1, 2, 2 }, new[] { 1, 1, 2 } };

		/// <summary>WL_2's red packet jackpot by tier (1 to 4), in stakes: the values its screen shows (FUIWL_2MainComponent.SetJp).</summary>
		private static readonly int[] redPackets = { 0, 8, 20, 40, 800 };

		/// <summary>
		/// 15 symbols row by row, each drawn from its reel's list. A rare symbol (a scatter, a wild)
		/// stands at most once on a reel, and is kept one draw in its keep (free games must come
		/// seldom enough to end).
		/// </summary>
		private static RepeatedField<int> Reels(Func<int, int, List<int>> symbols, params (int Symbol, int Keep)[] rare)
		{
			RepeatedField<int> reels = new RepeatedField<int>();
			reels.AddRange(new int[15]);
			for (int c = 0; c < 5; c++)
			{
				List<int> seen = new List<int>();
				for (int r = 0; r < 3; r++)
				{
					List<int> list = symbols(c, r);
					int symbol, keep;
					do
					{
						symbol = list[Random.Next(list.Count)];
						keep = rare.FirstOrDefault(rareOne => rareOne.Symbol == symbol).Keep;
					}
					while (keep > 0 && (seen.Contains(symbol) || Random.Next(keep) != 0));
					seen.Add(symbol);
					reels[r * 5 + c] = symbol;
				}
			}
			return reels;
		}

		/// <summary>The symbol at a helper's cell (reel * 3 + row).</summary>
		private static int At(IList<int> reels, int cell)
		{
			return reels[cell % 3 * 5 + cell / 3];
		}

		/// <summary>
		/// Winning groups of the ways games: a scatter group pays a stake for each symbol over two; a
		/// run pays its symbol (the first that is not wild) by its length, once for each way (the
		/// product of its cells on each reel).
		/// </summary>
		private long Ways(IList<int> reels, List<List<int>> groups, long bet, int scatter, Func<int, bool> isWild)
		{
			long gold = 0;
			foreach (List<int> group in groups)
			{
				if (At(reels, group[0]) == scatter)
				{
					gold += (group.Count - 2) * this.Stake(bet);
					continue;
				}
				int symbol = group.Select(cell => At(reels, cell)).FirstOrDefault(s => !isWild(s));
				if (symbol == 0)
				{
					symbol = At(reels, group[0]);
				}
				List<int> perReel = group.GroupBy(cell => cell / 3).Select(g => g.Count()).ToList();
				gold += this.Stake(bet) * this.values[symbol] * lengths[perReel.Count] * perReel.Aggregate(1, (a, b) => a * b) / this.units;
			}
			return gold;
		}

		/// <summary>A pay line of the line games: its symbol (the first that is not wild; the wild where all are) by its length.</summary>
		private long Line(IList<int> cells, List<int> line, long bet, int wild)
		{
			int symbol = line.Select(cell => cells[cell]).FirstOrDefault(s => s != wild);
			return this.Stake(bet) * this.values[symbol == 0? wild : symbol] * lengths[Math.Max(line.Count, 2)] / this.units;
		}

		/// <summary>
		/// PigBank's bonus game: from the pigs held, each spin of it (SlotsPigBankHelper's bonus
		/// symbols) adds the pigs it shows; the pigs are then merged into the shapes
		/// SlotsPigBankBounsHelper finds, each paying one of its prizes (the bet times its gold, or a
		/// jackpot). Items: the board, then one spin more than the count (the client plays count + 1).
		/// </summary>
		private M_Slots_PiggyBanker_Bonus_Info BonusGame(GameServer server, long bet, IList<int> reels, List<int> pigs, int spins)
		{
			M_Slots_PiggyBanker_Bonus_Info bonus = new M_Slots_PiggyBanker_Bonus_Info { SpinCount = spins };
			bonus.Result.AddRange(reels);
			List<int> symbols = SlotsPigBankHelper.GetBonusGameSlotsItem();
			List<int> others = symbols.Where(s => s != (int) NormalItemType.Piggy).ToList();
			for (int n = 0; n <= spins; n++)
			{
				M_Slots_PiggyBanker_Bonus_Item item = new M_Slots_PiggyBanker_Bonus_Item();
				for (int i = 0; i < 15; i++)
				{
					bool held = pigs.Contains(i);
					int symbol = held || n == 0? others[Random.Next(others.Count)] : symbols[Random.Next(symbols.Count)];
					item.Result.Add(held && n == 0? (int) NormalItemType.Piggy : symbol);
				}
				if (n > 0)
				{
					pigs.AddRange(Enumerable.Range(0, 15).Where(i => item.Result[i] == (int) NormalItemType.Piggy));
				}
				bonus.Items.Add(item);
			}
			if (SlotsPigBankBounsHelper.BounsIndex_Dic == null)
			{
				SlotsPigBankBounsHelper.BounsIndex_Dic = new Dictionary<int, Dictionary<int, List<int>>>();
				SlotsPigBankBounsHelper.BounsPos_Dic = new Dictionary<int, Dictionary<int, string>>();
				for (int id = 1; id <= 11; id++)
				{
					PigBankBonusConfig row = TumblingSlotsGame.Row<PigBankBonusConfig>(id);
					SlotsPigBankBounsHelper.BounsIndex_Dic[id] = SlotsPigBankBounsHelper.TransformIndex(row.IndexArray);
					SlotsPigBankBounsHelper.BounsPos_Dic[id] = SlotsPigBankBounsHelper.TransformPos(row.PosAarray);
				}
			}
			foreach (PigBankBonusSignleInfo shape in SlotsPigBankBounsHelper.CalculateBonus(pigs).BonusInfo)
			{
				List<PigBankBonusItemInfo> prizes = SlotsPigBankBounsHelper.GetBonusItemInfo(shape.Type);
				PigBankBonusItemInfo prize = prizes.Count > 0? prizes[Random.Next(prizes.Count)] : SlotsPigBankBounsHelper.GetSmallBonusItemInfo(shape.Type);
				bonus.Value += prize.Gold;
				bonus.Gold += prize.Type == E_JackPotType.None? prize.Gold * bet : this.TakeJackpot(server, bet, (int) prize.Type + 1);
			}
			return bonus;
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>The jackpot pools of this server's slots games (LineSlotsGame), by game and bet.</summary>
		public readonly Dictionary<(LineSlotsGame, long), long> SlotsPools = new Dictionary<(LineSlotsGame, long), long>();

		/// <summary>The rounds of this server's slots games (LineSlotsGame) not yet played out, by game and account.</summary>
		public readonly Dictionary<(LineSlotsGame, long), LineSlotsGame.Round> SlotsRounds = new Dictionary<(LineSlotsGame, long), LineSlotsGame.Round>();
	}
}
