// Stand-in for the game server: the special fish and bosses of Fish_Hw (their rows in FishHwConfig.txt,
// by the ids HandleFishComponent.FishDie_Hw reads), each death filled as its component reads it. A
// whirlwind (20-31) or lightning (32-40) fish takes with it the live fish of the plain kind it pairs
// with (1-12, 1-9: its own rate is theirs), killed and paid (M2C_FishDie.Fishes). The bosses throw
// groups of plain fish (Dragon: NormalFishes, WildFishes, ids 1-13, each paid the shot's rate times its
// own, as the client counts them; NormalIndex the spot of each blow, or the lightning dragon's four
// strikes that raise its multiplier); the vampire bat pays its odds (M2C_Fish_Odds: every fish killed
// at its table adds its rate to them) times a multiplier of its reel; the golden wealth fish spins three
// awards, a treasure among them wins its room's jackpot. The zombie stands at its spots (paths from
// 701). The zombie, the bull and the golden wealth fish are announced (M2C_Fish_BossComming 70, 80,
// 1000) and come BossCommingSeconds (server.json) later. Every special death gives an award notice id.
// The client plays one black pearl at a time (its one InGameThunderComponent: a pearl's Play stops the one
// before, whose wheel then never pays), so while a pearl's effect plays at a table, until its award notice
// comes back (C2MAP_AwardNotice_Ack, as its wheel closes), a hit on a pearl leaves it swimming (the bullet spent).
// The first line of each push to a Fish_Hw table is of its plain fish, which the bosses' effects clone.
using System.Collections.Generic;
using ETHotfix;

namespace Server
{
	public sealed partial class GameServer
	{
		/// <summary>The vampire bat's reel (InGameVampireComponent.SetFinalIndex).</summary>
		public static readonly int[] VampireMultipliers = { 2, 3, 4, 5, 10 };

		/// <summary>The golden wealth wheel's awards by type (0 the treasure, then the shot's rate times 20 to 100).</summary>
		public static readonly int[] GoldenWealthAwards = { 0, 20, 30, 50, 80, 100 };

		/// <summary>The spots the bomb crab and the bull strike at, as many as FishPositionManager holds.</summary>
		public const int HwSpots = 5;

		/// <summary>The first of the paths the zombie stands on (ZombieFishComponent: its spot is the path less 701).</summary>
		public const int ZombiePaths = 701;

		/// <summary>The kinds of fish the Fish_Hw tables have had, beyond their plain fish (table id: count).</summary>
		private readonly Dictionary<long, int> hwKinds = new Dictionary<long, int>();

		/// <summary>The black pearls whose effect plays: by the player who killed it, its death's award notice.</summary>
		private readonly Dictionary<long, long> pearls = new Dictionary<long, long>();

		/// <summary>Whether a hit of the player's on the fish leaves it swimming: a black pearl while one plays at the player's table.</summary>
		private bool PlaysPearlFor(LobbyPlayer player, int configId)
		{
			return configId == (int) FormationFishType.BlackPearl && (this.pearls.ContainsKey(player.Info.NPlayerId)
					|| System.Linq.Enumerable.Any(this.OthersAtTable(player), other => this.pearls.ContainsKey(other.AccountId)));
		}

		/// <summary>An award shown to its end (C2MAP_AwardNotice_Ack): the player's pearl's ends its effect.</summary>
		public void PearlShown(LobbyPlayer player, long notice)
		{
			if (this.pearls.TryGetValue(player.Info.NPlayerId, out long pearl) && pearl == notice)
			{
				this.pearls.Remove(player.Info.NPlayerId);
			}
		}

		/// <summary>
		/// The kind of fish of a table's new line: the game's rows in turn; at a Fish_Hw table, whose bosses clone the
		/// plain fish on screen (1-13), the first line of each push one of them, the others its rows in turn.
		/// </summary>
		private Dictionary<string, long> KindOf(string game, long tableId, List<Dictionary<string, long>> fish, long index, int n)
		{
			if (game != "Hw")
			{
				return fish[(int) (index % fish.Count)];
			}
			if (n == 0)
			{
				List<Dictionary<string, long>> plain = fish.FindAll(row => row["Id"] < 14);
				return plain[(int) (index % plain.Count)];
			}
			this.hwKinds.TryGetValue(tableId, out int kinds);
			this.hwKinds[tableId] = kinds + 1;
			return fish[kinds % fish.Count];
		}

		/// <summary>The paths a kind of fish of the game swims on: the zombie's spots, the others the paths before them.</summary>
		private static List<Dictionary<string, long>> PathsOf(string game, long configId, List<Dictionary<string, long>> paths)
		{
			bool stands = game == "Hw" && configId == (long) FormationFishType.ZombieFish;
			return paths.FindAll(path => path["Id"] >= ZombiePaths == stands);
		}

		/// <summary>
		/// A death at a Fish_Hw table (its Fishes[0] the main fish at the shot's cost times its rate): a
		/// special fish's fields, the fish it takes killed, its SumGold what the client counts; the table's
		/// vampire bats grow on it.
		/// </summary>
		private void GiveHwSpecial(LobbyPlayer player, FishTable table, (int ConfigId, int Rate, int ArrayType) dead, int rate, long cost, M2C_FishDie die)
		{
			int configId = dead.ConfigId;
			if (HasSmallGames(player))
			{
				return;
			}
			long main = die.Fishes[0].Gold;
			if (configId >= 18)
			{
				// The broach crab's strikes (FishSpecialCannons.cs) are already there.
				die.Dragon = die.Dragon ?? new M_Dragon_Die();
				die.AwardNoticeId = ++this.awardNoticeIds;
			}
			if (configId >= 20 && configId <= 40)
			{
				int kind = configId - (configId < 32 ? 19 : 31);
				foreach (KeyValuePair<long, (int ConfigId, int Rate, int ArrayType)> fish in new List<KeyValuePair<long, (int, int, int)>>(table.Fish))
				{
					if (fish.Value.ConfigId == kind)
					{
						table.Fish.Remove(fish.Key);
						die.Fishes.Add(new M_FishDieGold { Id = fish.Key, Gold = cost * fish.Value.Rate });
						die.SumGold += cost * fish.Value.Rate;
					}
				}
			}
			switch ((FormationFishType) configId)
			{
				case FormationFishType.BombCrab:
					for (int i = 0; i < 3; i++)
					{
						die.Dragon.NormalIndex.Add(this.Random.Next(HwSpots));
					}
					this.ThrowFish(die.Dragon.NormalFishes, 3, rate, die);
					break;
				case FormationFishType.BlackPearl:
					this.pearls[player.Info.NPlayerId] = die.AwardNoticeId;
					break;
				case FormationFishType.VampireBatFish:
					die.SumGold = main * VampireMultipliers[this.Random.Next(VampireMultipliers.Length)];
					break;
				case FormationFishType.ZombieFish:
					this.ThrowFish(die.Dragon.NormalFishes, 3, rate, die);
					this.ThrowFish(die.Dragon.WildFishes, 2, rate, die);
					break;
				case FormationFishType.BullFish:
					for (int i = 0; i < 3; i++)
					{
						die.Dragon.NormalIndex.Add(this.Random.Next(HwSpots));
					}
					this.ThrowFish(die.Dragon.NormalFishes, 3, rate, die);
					this.ThrowFish(die.Dragon.WildFishes, 2, rate, die);
					break;
				case FormationFishType.FirePhoenixFish:
				case FormationFishType.BeautyPeopleFish:
				case (FormationFishType) 100:
					this.ThrowFish(die.Dragon.WildFishes, 3, rate, die);
					break;
				case (FormationFishType) 110:
					long multiplier = 1;
					for (int i = 0; i < 4; i++)
					{
						die.Dragon.NormalIndex.Add(1 + this.Random.Next(3));
						multiplier += die.Dragon.NormalIndex[i];
					}
					die.SumGold = main * multiplier;
					break;
				case FormationFishType.GoldenWealthFish:
					die.GoldenWealth = new M_GoldenWealth_Die();
					for (int i = 0; i < 3; i++)
					{
						int award = this.Random.Next(GoldenWealthAwards.Length);
						if (award == 0)
						{
							++die.GoldenWealth.GoldenWealthCount;
						}
						else
						{
							die.GoldenWealth.List.Add(award);
							die.SumGold += (long) rate * GoldenWealthAwards[award];
						}
					}
					int room = GoldenWealthRate(player.RoomId);
					if (die.GoldenWealth.GoldenWealthCount > 0)
					{
						die.GoldenWealth.GoldenWealthScore = this.GoldenWealthJP(room);
						die.SumGold += die.GoldenWealth.GoldenWealthScore;
						this.goldenWealthBets[room] = 0;
					}
					break;
			}
			this.FeedVampires(player, table, dead);
		}

		/// <summary>Groups of plain fish a boss throws (1 to 3 each), each paid the shot's rate times its own.</summary>
		private void ThrowFish(Google.Protobuf.Collections.RepeatedField<M_Dragon_Fish> groups, int count, int rate, M2C_FishDie die)
		{
			List<Dictionary<string, long>> rows = FishRows("FishHwConfig.txt");
			for (int i = 0; i < count; i++)
			{
				M_Dragon_Fish group = new M_Dragon_Fish();
				for (int n = 1 + this.Random.Next(3); n > 0; n--)
				{
					int kind = 1 + this.Random.Next(13);
					group.Fishes.Add(kind);
					die.SumGold += rate * rows.Find(row => row["Id"] == kind)["rate"];
				}
				groups.Add(group);
			}
		}

		/// <summary>A fish killed at the table feeds its live vampire bats: their odds grow by its rate (M2C_Fish_Odds to the table).</summary>
		private void FeedVampires(LobbyPlayer player, FishTable table, (int ConfigId, int Rate, int ArrayType) dead)
		{
			if (dead.ConfigId == (int) FormationFishType.VampireBatFish)
			{
				return;
			}
			M2C_Fish_Odds push = new M2C_Fish_Odds();
			foreach (KeyValuePair<long, (int ConfigId, int Rate, int ArrayType)> fish in new List<KeyValuePair<long, (int, int, int)>>(table.Fish))
			{
				if (fish.Value.ConfigId == (int) FormationFishType.VampireBatFish)
				{
					int odds = fish.Value.Rate + dead.Rate;
					table.Fish[fish.Key] = (fish.Value.ConfigId, odds, fish.Value.ArrayType);
					push.List.Add(new M_Fish_Odds { InstanceId = fish.Key, Odds = odds });
				}
			}
			if (push.List.Count > 0)
			{
				this.GateSessionOf(player.Info.NPlayerId)?.Send(push);
				this.SendToOthersAtTable(player, push);
			}
		}
	}
}
