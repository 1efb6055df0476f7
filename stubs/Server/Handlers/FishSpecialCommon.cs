// Stand-in for the game server: the deaths of the bosses and special fish of the fishing games other
// than Fish_Hw, as HandleFishComponent.FishDie_Common and each fish's component read them. A hit's gold
// is the shot's cost times the fish's rate, as for any fish; what the death carries besides:
// - the golden peacock (20) and golden phoenix (19): a plain death (FishType 0);
// - the lucky fish (fishArrayType lucky): FishType 2; the king fish (king): FishType 3, taking with it
//   the fish of its line still alive (Fishes, each with its gold);
// - the compose fish (Compose) and the kill fish 23/24 (KillFish): the fish the client lists with the
//   hit (C2M_HitFish.AuxiliaryFish) die with it and are paid, if alive and of the kind the client
//   picks them by (the compose column's fish, each a death of its own; fish an area effect can kill);
// - the SSS beast (50): its line holds its four pillars (M_FishPro.State, 1 standing); each hit while
//   one stands drops it (Ss: the pillar, the pillars left, its gold) and raises the beast's odds by
//   a quarter (M2C_Fish_Odds to the table, read by New_SSSFishComponent); with none left it dies, in
//   Fish_SSS with every fish the client lists (its kill-all);
// - the bosses with rounds (56-62, 70): Dragon, the rounds of coins (FishCoinConfig ids) whose rates
//   add up to the boss's rate, three rounds; the western dragon's hit places (NormalIndex), the
//   lightning dragon's four rate steps (NormalIndex, 1 plus them its rate; Fishes[0] the gold of rate 1);
// - the golden wealth fish (1000): its wheel (GoldenWealth.List, three of the five awards drawn), paid
//   the shot's rate times their multipliers;
// - the rainbow phoenix (21): drops feathers (FishSmallGames.cs) through PhoenixHits hits, dies at the next.
// Their FishType is OwnDeathType (outside 0-3), so the client reads them by the fish's id. Each award
// gets its notice id (AwardNoticeId). A boss line whose game's scene has the boss's intro (BossIntroOf, Fish_Hw's
// too) comes with M2C_Fish_BossComming before it and starts BossCommingSeconds (server.json) later.
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace Server
{
	public sealed partial class GameServer
	{
		/// <summary>The FishType of the deaths the client reads by the fish's id: one outside 0-3.</summary>
		public const int OwnDeathType = FeatherType;

		/// <summary>The hits a rainbow phoenix drops a feather at; it dies at the next.</summary>
		public const int PhoenixHits = FeathersForEgg;

		/// <summary>The golden wealth wheel's awards (GoldenWealth.List 1 to 5): the multipliers of the shot's rate.</summary>
		public static readonly int[] WealthAwards = { 20, 30, 50, 80, 100 };

		/// <summary>The rounds of a boss's coins.</summary>
		public const int BossRounds = 3;

		/// <summary>The western dragon's hit places on the screen (the fish prefab manager's dragon_hit_traget).</summary>
		public const int DragonPlaces = 3;

		/// <summary>The SSS beast's pillars left standing (1) or dropped (0), by the fish.</summary>
		private readonly Dictionary<long, List<int>> pillars = new Dictionary<long, List<int>>();

		/// <summary>The hits a rainbow phoenix has taken, by the fish.</summary>
		private readonly Dictionary<long, int> phoenixHits = new Dictionary<long, int>();

		private long awardNoticeIds = 9000;

		/// <summary>
		/// The boss intro (M2C_Fish_BossComming.FishId) a line of the fish comes after in the game, 0 for none: Fish_Hw's
		/// zombie (70) and bull (80) where FishHwBossCommingComponent reads them, the tortoise's (60) where the scene has FishLwBossCommingComponent (BNCF, LW), the ghost ship's (70) where it has
		/// FishJurassicBossCommingComponent (BNCF, Jurassic), the golden wealth fish's (1000) where it has
		/// FishBossCommingComponent (all but SSS; FishHwBossCommingComponent in Hw).
		/// </summary>
		public static int BossIntroOf(int gameId, int configId)
		{
			EServerGameId game = (EServerGameId) gameId;
			switch ((FormationFishType) configId)
			{
				case FormationFishType.ZombieFish when game == EServerGameId.Fish_Hw:
					return 70;
				case FormationFishType.BullFish when game == EServerGameId.Fish_Hw:
					return 80;
				case FormationFishType.TortoiseBoss when game == EServerGameId.Fish_BNCF || game == EServerGameId.Fish_LW:
				case FormationFishType.GhostShipBoss when game == EServerGameId.Fish_BNCF || game == EServerGameId.Fish_Jurassic:
				case FormationFishType.GoldenWealthFish when game != EServerGameId.Fish_SSS:
					return configId;
				default:
					return 0;
			}
		}

		/// <summary>A new fish's state on its line: the SSS beast's four pillars, all standing.</summary>
		private void NewSpecialFish(M_FishPro pro)
		{
			if (pro.ConfigId == (int) FormationFishType.InvasionSSSBoss)
			{
				this.pillars[pro.Id] = new List<int> { 1, 1, 1, 1 };
				pro.State.AddRange(this.pillars[pro.Id]);
			}
		}

		/// <summary>
		/// What a hit on a boss or special fish gives, written into its death (its gold, cost times its rate, in SumGold and
		/// Fishes already): null for the other fish, else whether the fish lives on (an SSS pillar dropped, a feather).
		/// </summary>
		private bool? SpecialDeath(LobbyPlayer player, FishTable table, long fishId, int rate, long cost, M2C_FishDie die, IList<long> auxiliary)
		{
			if (!HasSmallGames(player))
			{
				return null;
			}
			(int configId, int fishRate, int arrayType) = table.Fish[fishId];
			switch ((FormationFishType) configId)
			{
				case FormationFishType.GoldenPeacockBoss:
				case FormationFishType.GoldenPheonixBoss:
					return false;
				case FormationFishType.InvasionSSSBoss when this.pillars.TryGetValue(fishId, out List<int> standing) && standing.Contains(1):
					int pillar = standing.IndexOf(1);
					standing[pillar] = 0;
					die.FishType = OwnDeathType;
					die.Ss = new M_SSS { FishId = fishId, Type = pillar, Gold = die.SumGold };
					die.Ss.State.AddRange(standing);
					die.AwardNoticeId = ++this.awardNoticeIds;
					table.Fish[fishId] = (configId, fishRate + fishRate / standing.Count, arrayType);
					M_FishPro pro = table.Lines.SelectMany(line => line.Fishes).First(p => p.Id == fishId);
					pro.Odds = table.Fish[fishId].Rate;
					pro.State.Clear();
					pro.State.AddRange(standing);
					if (player.RoomId != 0 && GameOfRoom(player.RoomId) != (int) EServerGameId.Fish_SSS)
					{
						M2C_Fish_Odds odds = new M2C_Fish_Odds();
						odds.List.Add(new M_Fish_Odds { InstanceId = fishId, Odds = pro.Odds });
						this.GateSessionOf(player.Info.NPlayerId)?.Send(odds);
						this.SendToOthersAtTable(player, odds);
					}
					return true;
				case FormationFishType.InvasionSSSBoss:
					this.pillars.Remove(fishId);
					// Fish_SSS's beast (SSSFishComponent) kills the fish listed; the other games' (New_SSSFishComponent) none.
					this.TakeWith(table, die, cost, GameOfRoom(player.RoomId) == (int) EServerGameId.Fish_SSS ? auxiliary : null, CanBoomDie);
					break;
				case FormationFishType.XiFangLongBoss:
				case FormationFishType.FireDragonBoss:
				case FormationFishType.FireLionBoss:
				case FormationFishType.TortoiseBoss:
				case FormationFishType.BaWangLongBoss:
				case FormationFishType.LionDanceBossCome:
				case FormationFishType.GhostShipBoss:
					die.Dragon = this.BossRoundsOf(fishRate, configId == (int) FormationFishType.XiFangLongBoss);
					die.SumGold = die.Fishes[0].Gold = cost * die.Dragon.NormalFishes.Concat(die.Dragon.WildFishes).SelectMany(round => round.Fishes).Sum(CoinRate);
					break;
				case FormationFishType.LightningDragonBoss:
					die.Dragon = new M_Dragon_Die();
					for (int step = 0, left = fishRate - 1; step < 4; left -= die.Dragon.NormalIndex[step++])
					{
						die.Dragon.NormalIndex.Add(step == 3 ? left : left / (4 - step));
					}
					die.Fishes[0].Gold = cost;
					break;
				case FormationFishType.GoldenWealthFish:
					die.GoldenWealth = new M_GoldenWealth_Die();
					for (int i = 0; i < 3; i++)
					{
						die.GoldenWealth.List.Add(1 + this.Random.Next(WealthAwards.Length));
					}
					die.SumGold = die.Fishes[0].Gold = rate * die.GoldenWealth.List.Sum(award => (long) WealthAwards[award - 1]);
					break;
				default:
					if (configId == (int) EFishType.Y_caihongfenghuang)
					{
						this.phoenixHits.TryGetValue(fishId, out int hits);
						if ((this.phoenixHits[fishId] = hits + 1) <= PhoenixHits)
						{
							return null;
						}
						this.phoenixHits.Remove(fishId);
					}
					else if (arrayType == (int) EFishArrayType.lucky || arrayType == (int) EFishArrayType.king)
					{
						// The king takes the fish of its line; the lucky fish lists itself alone.
						M_FishLine own = table.Lines.First(l => l.Fishes.Any(p => p.Id == fishId));
						this.TakeWith(table, die, cost, arrayType == (int) EFishArrayType.king ? own.Fishes.Select(p => p.Id).ToList() : null, fish => true);
						die.FishType = (int) (arrayType == (int) EFishArrayType.lucky ? EGunType.Gun_Points2 : EGunType.Zhenjinxianfa);
						die.AwardNoticeId = ++this.awardNoticeIds;
						return false;
					}
					else if (arrayType == (int) EFishArrayType.Compose)
					{
						string name = FishTablesOf(GameOfRoom(player.RoomId));
						long compose = FishRows($"Fish{name}Config.txt").First(row => row["Id"] == configId)["compose"];
						// Each listed fish of its kind dies as a hit of its own.
						foreach (long id in (auxiliary ?? new List<long>()).Where(id => table.Fish.TryGetValue(id, out var fish) && fish.ConfigId == compose))
						{
							this.HitFish(this.GateSessionOf(player.Info.NPlayerId), id, rate, cost);
						}
						return false;
					}
					else if (arrayType == (int) EFishArrayType.KillFish)
					{
						this.TakeWith(table, die, cost, auxiliary, CanBoomDie);
					}
					else
					{
						return null;
					}
					break;
			}
			die.FishType = OwnDeathType;
			die.AwardNoticeId = ++this.awardNoticeIds;
			return false;
		}

		/// <summary>Whether an area effect can kill the fish on the client (FishComponent.IsCanBoomDie): the kill fish's and the SSS beast's.</summary>
		private static bool CanBoomDie((int ConfigId, int Rate, int ArrayType) fish)
		{
			return fish.ArrayType <= 2 || fish.ArrayType == (int) EFishArrayType.sy || fish.ArrayType == (int) EFishArrayType.sx;
		}

		/// <summary>
		/// The fish listed that are alive and may die with the main fish: killed, each paid cost times its rate, in the death;
		/// one golden peacock at most, as the kill's client plays one (its gold is left out of SumGold where that client adds
		/// it apart, JinYingFishDie with its wheel: all but the jixieniao's).
		/// </summary>
		private void TakeWith(FishTable table, M2C_FishDie die, long cost, IList<long> ids, System.Func<(int ConfigId, int Rate, int ArrayType), bool> may)
		{
			bool apart = table.Fish[die.MainFishId].ConfigId != (int) EFishType.X_jixieniao, peacock = false;
			foreach (long id in ids ?? new List<long>())
			{
				if (id != die.MainFishId && table.Fish.TryGetValue(id, out (int ConfigId, int Rate, int ArrayType) fish) && may(fish)
						&& !die.Fishes.Any(f => f.Id == id) && !(peacock && fish.ConfigId == (int) FormationFishType.GoldenPeacockBoss))
				{
					table.Fish.Remove(id);
					long gold = cost * fish.Rate;
					peacock |= fish.ConfigId == (int) FormationFishType.GoldenPeacockBoss;
					die.Fishes.Add(new M_FishDieGold { Id = id, Gold = gold });
					die.SumGold += apart && fish.ConfigId == (int) FormationFishType.GoldenPeacockBoss ? 0 : gold;
				}
			}
		}

		/// <summary>A coin's rate (FishCoinConfig).</summary>
		private static long CoinRate(int coinId)
		{
			return FishRows("FishCoinConfig.txt").First(row => row["Id"] == coinId)["rate"];
		}

		/// <summary>
		/// A boss's rounds of coins: BossRounds rounds, the coins of each the biggest that fit its share of the rate. The
		/// western dragon's are its hits (NormalFishes, each at a hit place); the others' are WildFishes.
		/// </summary>
		private M_Dragon_Die BossRoundsOf(int fishRate, bool hits)
		{
			List<Dictionary<string, long>> coins = FishRows("FishCoinConfig.txt").OrderByDescending(row => row["rate"]).ToList();
			M_Dragon_Die dragon = new M_Dragon_Die();
			for (int round = 0, left = fishRate; round < BossRounds; round++)
			{
				long share = round == BossRounds - 1 ? left : left / (BossRounds - round);
				left -= (int) share;
				M_Dragon_Fish fishes = new M_Dragon_Fish();
				foreach (Dictionary<string, long> coin in coins)
				{
					for (; coin["rate"] <= share; share -= coin["rate"])
					{
						fishes.Fishes.Add((int) coin["Id"]);
					}
				}
				if (hits)
				{
					dragon.NormalIndex.Add(round % DragonPlaces);
					dragon.NormalFishes.Add(fishes);
				}
				else
				{
					dragon.WildFishes.Add(fishes);
				}
			}
			return dragon;
		}
	}
}
