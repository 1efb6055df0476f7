// Stand-in for the game server: the poker machine (Card_PAMAN). A game deals seven cards from a
// deck of 54 (card = suit 1..4 * 100 + rank 1..13, ace 1; 0 and 1 the two kings, wild) and is bet
// in up to four stages of the chosen stake: the first stage shows cards 1 and 3 (card 2 stays
// hidden), the second card 5 (card 4 hidden), the third card 6, the fourth card 7. Opening shows all
// seven; the best five make the hand (EPAMAN_CardType 1 to 10, 0 none), paid the total staked times
// the hand's pay (after the fourth stage the game opens by itself); the three best hands also win the jackpot shown on the machine (stake x 40, 80,
// 200). The stakes are taken from and the wins given to the player's gold (the lobby's profile).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using ETHotfix;

namespace Server
{
	public sealed class PamanMachine
	{
		public long Bet;

		public int GourdType = 1;

		public long MachineBonus;

		/// <summary>The stages bet in the game under way (0: none).</summary>
		public int Stage;

		public long Staked;

		public List<int> Cards = new List<int>();
	}

	public static class PamanRules
	{
		/// <summary>Pay of each hand (index = EPAMAN_CardType), on the total staked.</summary>
		public static readonly int[] Pay = { 0, 1, 2, 3, 4, 5, 7, 20, 50, 100, 250 };

		/// <summary>The cards each stage shows, by their place among the seven.</summary>
		public static readonly int[][] Shown = { new[] { 0, 2 }, new[] { 4 }, new[] { 5 }, new[] { 6 } };

		private static List<long> rates;

		/// <summary>The stakes of the machine's rate table (PAMAN_YaFenRateConfig).</summary>
		public static List<long> Rates
		{
			get
			{
				if (rates == null)
				{
					string path = Path.Combine(UnityEngine.Application.dataPath, "Bundles", "gameconfig.unity3d", "PAMAN_YaFenRateConfig.txt");
					rates = File.ReadAllLines(path).Where(l => l.Trim().Length > 0)
							.Select(l => JsonDocument.Parse(l).RootElement.GetProperty("rate").GetInt64()).ToList();
				}
				return rates;
			}
		}

		public static List<int> Deal(Random random)
		{
			List<int> deck = new List<int> { 0, 1 };
			for (int suit = 1; suit <= 4; suit++)
			{
				for (int rank = 1; rank <= 13; rank++)
				{
					deck.Add(suit * 100 + rank);
				}
			}
			return deck.OrderBy(_ => random.Next()).Take(7).ToList();
		}

		/// <summary>The best hand of the cards (five or more) and the five that make it.</summary>
		public static int BestHand(IList<int> cards, out List<int> five)
		{
			int best = -1;
			five = null;
			foreach (List<int> hand in Choose(cards.ToList(), 5))
			{
				int type = HandType(hand);
				if (type > best)
				{
					best = type;
					five = hand;
				}
			}
			return best;
		}

		/// <summary>The type of five cards, the kings standing for any card.</summary>
		public static int HandType(IList<int> hand)
		{
			List<int> plain = hand.Where(c => c > 1).ToList();
			int wild = hand.Count - plain.Count;
			if (wild == 0)
			{
				return PlainType(plain);
			}
			int best = 0;
			foreach (int card in AllCards())
			{
				List<int> with = new List<int>(plain) { card };
				if (wild == 1)
				{
					best = Math.Max(best, PlainType(with));
					continue;
				}
				foreach (int second in AllCards())
				{
					best = Math.Max(best, PlainType(new List<int>(with) { second }));
				}
			}
			return best;
		}

		private static IEnumerable<int> AllCards()
		{
			for (int suit = 1; suit <= 4; suit++)
			{
				for (int rank = 1; rank <= 13; rank++)
				{
					yield return suit * 100 + rank;
				}
			}
		}

		private static int PlainType(List<int> hand)
		{
			List<int> ranks = hand.Select(c => c % 100).OrderBy(r => r).ToList();
			List<int> counts = ranks.GroupBy(r => r).Select(g => g.Count()).OrderByDescending(n => n).ToList();
			bool flush = hand.Select(c => c / 100).Distinct().Count() == 1;
			bool distinct = counts[0] == 1;
			bool royal = distinct && ranks.SequenceEqual(new List<int> { 1, 10, 11, 12, 13 });
			bool straight = distinct && (ranks[4] - ranks[0] == 4 || royal);
			if (counts[0] == 5)
			{
				return (int) EPAMAN_CardType.Five_Plum;
			}
			if (straight && flush)
			{
				return (int) (royal ? EPAMAN_CardType.Same_Flower_Straight_Big : EPAMAN_CardType.Same_Flower_Straight);
			}
			if (counts[0] == 4)
			{
				return (int) EPAMAN_CardType.Fourth_Plum;
			}
			if (counts[0] == 3 && counts[1] == 2)
			{
				return (int) EPAMAN_CardType.Gourd;
			}
			if (flush)
			{
				return (int) EPAMAN_CardType.Same_Flower;
			}
			if (straight)
			{
				return (int) EPAMAN_CardType.Straight;
			}
			if (counts[0] == 3)
			{
				return (int) EPAMAN_CardType.Three_Bar;
			}
			if (counts[0] == 2)
			{
				return (int) (counts[1] == 2 ? EPAMAN_CardType.Two_Pair : EPAMAN_CardType.One_Pair);
			}
			return 0;
		}

		private static IEnumerable<List<int>> Choose(List<int> cards, int k)
		{
			if (k == 0)
			{
				yield return new List<int>();
				yield break;
			}
			for (int i = 0; i <= cards.Count - k; i++)
			{
				foreach (List<int> rest in Choose(cards.Skip(i + 1).ToList(), k - 1))
				{
					rest.Insert(0, cards[i]);
					yield return rest;
				}
			}
		}

		/// <summary>The jackpot a hand wins, in stakes (the machine's labels: 200, 80, 40).</summary>
		public static int Jackpot(int type)
		{
			return type == (int) EPAMAN_CardType.Same_Flower_Straight_Big ? 200 : type == (int) EPAMAN_CardType.Five_Plum ? 80
					: type == (int) EPAMAN_CardType.Same_Flower_Straight ? 40 : 0;
		}
	}

	public sealed partial class GameServer
	{
		private readonly Dictionary<long, PamanMachine> pamanMachines = new Dictionary<long, PamanMachine>();

		/// <summary>Deals the seven cards of a poker machine game (a test may set it to choose them).</summary>
		public Func<List<int>> PamanDeal;

		public PamanMachine PamanOf(LobbyPlayer player)
		{
			if (!this.pamanMachines.TryGetValue(player.Info.NPlayerId, out PamanMachine machine))
			{
				machine = new PamanMachine { Bet = PamanRules.Rates[0] };
				this.pamanMachines.Add(player.Info.NPlayerId, machine);
			}
			return machine;
		}

		/// <summary>Sends a push once the message being handled is answered (its answer goes first).</summary>
		public void SendAfterAnswer(ServerSession session, ETHotfix.IMessage message)
		{
			System.Threading.Tasks.Task.Run(() =>
			{
				lock (this.handleLock)
				{
					session.Send(message);
				}
			});
		}

		/// <summary>Opens the game under way: the hand, its pay and the player's gold after it.</summary>
		public MP2C_PAMAN_Settle OpenPaman(LobbyPlayer player)
		{
			PamanMachine machine = this.PamanOf(player);
			if (machine.Stage == 0)
			{
				return null;
			}
			int type = PamanRules.BestHand(machine.Cards, out List<int> five);
			MP2C_PAMAN_Settle settle = new MP2C_PAMAN_Settle
			{
				CardType = type, BaseGold = machine.Staked * PamanRules.Pay[type], CardTypeBonus = machine.Bet * PamanRules.Jackpot(type),
			};
			settle.Result.AddRange(machine.Cards);
			settle.FinalResult.AddRange(type > 0 ? five : new List<int>());
			this.PayWin(player, machine.Staked, settle.BaseGold + settle.CardTypeBonus);
			settle.FinalGold = player.Info.NGold;
			machine.Stage = 0;
			machine.Staked = 0;
			this.Say($"PAMAN {player.Info.NPlayerId}: {string.Join(",", machine.Cards)} -> type {type}, win {settle.BaseGold + settle.CardTypeBonus}");
			return settle;
		}
	}
}
