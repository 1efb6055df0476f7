// Stand-in for the game server: the roulette tables (MMJL). Each table runs rounds: bets are taken
// from StartTime until four seconds before EndTime (when the client's countdown ends), then the
// wheel is drawn, the stakes are paid and M2C_JLJS goes to the players seated there. The wheel has
// 26 pockets (0 to 25): pocket p lights p % 13 (1 to 12), and pockets 0 and 13 are the cup, which
// lights two different numbers. The 22 spots: 0 to 12 the numbers (pay 12), 13 odd and 14 even
// (pay 2), 15 to 18 the threes 1-3 .. 10-12 (pay 4), 19 to 21 the fours 1-4 .. 9-12 (pay 3); a
// spot pays its stake times that, each time it is lit. The stakes are taken from the player's
// gold (the lobby's profile) when bet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ETHotfix;

namespace Server
{
	public sealed class MmjlRound
	{
		public long Id;

		public long StartTime;

		public long EndTime;

		/// <summary>Account -> the stakes on the 22 spots.</summary>
		public readonly Dictionary<long, long[]> Stakes = new Dictionary<long, long[]>();

		public bool Settled;

		public Timer Timer;

		public long CloseTime => this.EndTime - MmjlRules.CloseBeforeEnd;

		public bool IsOpen(long now)
		{
			return !this.Settled && now >= this.StartTime && now < this.CloseTime;
		}
	}

	public static class MmjlRules
	{
		public const int Spots = 22;

		public const int Pockets = 26;

		public const long BetTicks = 20 * TimeSpan.TicksPerSecond;

		public const long CloseBeforeEnd = 4 * TimeSpan.TicksPerSecond;

		public const int HistoryLength = 20;

		public static int Multiplier(int spot)
		{
			return spot <= 12 ? 12 : spot <= 14 ? 2 : spot <= 18 ? 4 : 3;
		}

		/// <summary>The spots a number (1 to 12) lights: itself, odd or even, its three and its four.</summary>
		public static List<int> SpotsOf(int light)
		{
			if (light == 0)
			{
				return new List<int> { 0 };
			}
			return new List<int> { light, light % 2 == 1 ? 13 : 14, 15 + (light - 1) / 3, 19 + (light - 1) / 4 };
		}

		/// <summary>The spots lit by the result, as the client lights them: with two numbers one odd/even spot is left out.</summary>
		public static List<int> LitSpots(IList<int> lights)
		{
			List<int> spots = lights.SelectMany(SpotsOf).ToList();
			if (lights.Count > 1)
			{
				spots.Remove(lights[1] % 2 == 0 ? 13 : 14);
			}
			return spots;
		}

		/// <summary>The numbers a pocket lights.</summary>
		public static List<int> LightsOf(int pocket, Random random)
		{
			if (pocket % 13 != 0)
			{
				return new List<int> { pocket % 13 };
			}
			int first = random.Next(1, 13);
			int second = random.Next(1, 12);
			return new List<int> { first, second >= first ? second + 1 : second };
		}

		public static long Payout(long[] stakes, IList<int> lights)
		{
			return LitSpots(lights).Sum(spot => stakes[spot] * Multiplier(spot));
		}
	}

	public sealed partial class GameServer
	{
		private readonly Dictionary<long, MmjlRound> mmjlRounds = new Dictionary<long, MmjlRound>();

		private readonly Dictionary<long, List<NKNV>> mmjlHistory = new Dictionary<long, List<NKNV>>();

		private long lastMmjlRound;

		/// <summary>Draws the pocket of a round and the numbers it lights (a test may set it to choose the result).</summary>
		public Func<(int Pocket, List<int> Lights)> MmjlDraw;

		public readonly Random Random = new Random();

		public List<NKNV> MmjlHistoryOf(long tableId)
		{
			if (!this.mmjlHistory.TryGetValue(tableId, out List<NKNV> history))
			{
				this.mmjlHistory[tableId] = history = new List<NKNV>();
			}
			return history;
		}

		/// <summary>
		/// The round open for bets at the player's table. When there is none, one starts now; but while
		/// others sit there, the next of the table's rounds, one every MmjlRoundSeconds from the last
		/// one's close: a round is open from the close of the one before, so that every player seated
		/// asks in time for it and bets in the same rounds.
		/// </summary>
		public MmjlRound MmjlRoundOf(LobbyPlayer player)
		{
			long tableId = player.TableId;
			long now = DateTime.UtcNow.Ticks;
			if (this.mmjlRounds.TryGetValue(tableId, out MmjlRound round) && round.IsOpen(now))
			{
				return round;
			}
			long start = now, end = now + MmjlRules.BetTicks;
			if (round != null && this.PlayersAt(tableId).Any(other => other != player))
			{
				long cycle = this.Settings.MmjlRoundSeconds * TimeSpan.TicksPerSecond;
				long passed = (now - round.CloseTime) / cycle;
				start = round.CloseTime + passed * cycle;
				end = round.EndTime + (passed + 1) * cycle;
			}
			// Started a second before: a client whose clock runs a little behind still sees it begun.
			round = new MmjlRound { Id = ++this.lastMmjlRound, StartTime = start - TimeSpan.TicksPerSecond, EndTime = end };
			this.mmjlRounds[tableId] = round;
			MmjlRound started = round;
			round.Timer = new Timer(_ =>
			{
				lock (this.handleLock)
				{
					this.SettleMmjl(tableId, started);
				}
			}, null, TimeSpan.FromTicks(round.CloseTime - now), Timeout.InfiniteTimeSpan);
			return round;
		}

		public IEnumerable<LobbyPlayer> PlayersAt(long tableId)
		{
			return this.lobbyPlayers.Values.Where(p => p.TableId == tableId && p.Pos >= 0);
		}

		/// <summary>A bet: the stakes on the spots replace the player's stakes in the round, the difference taken from or given back to its gold.</summary>
		public bool BetMmjl(LobbyPlayer player, long roundId, IList<long> stakes)
		{
			if (player.TableId == 0 || !this.mmjlRounds.TryGetValue(player.TableId, out MmjlRound round) || round.Id != roundId
					|| !round.IsOpen(DateTime.UtcNow.Ticks) || stakes.Count != MmjlRules.Spots || stakes.Any(s => s < 0))
			{
				return false;
			}
			round.Stakes.TryGetValue(player.Info.NPlayerId, out long[] old);
			long more = stakes.Sum() - (old?.Sum() ?? 0);
			if (!this.TakeBet(player, more))
			{
				return false;
			}
			round.Stakes[player.Info.NPlayerId] = stakes.ToArray();
			return true;
		}

		public long[] MmjlStakesOf(LobbyPlayer player)
		{
			if (this.mmjlRounds.TryGetValue(player.TableId, out MmjlRound round) && round.Stakes.TryGetValue(player.Info.NPlayerId, out long[] stakes))
			{
				return stakes;
			}
			return new long[MmjlRules.Spots];
		}

		private void SettleMmjl(long tableId, MmjlRound round)
		{
			if (round.Settled)
			{
				return;
			}
			round.Settled = true;
			int pocket = this.Random.Next(MmjlRules.Pockets);
			List<int> lights = MmjlRules.LightsOf(pocket, this.Random);
			if (this.MmjlDraw != null)
			{
				(pocket, lights) = this.MmjlDraw();
			}
			M2C_JLJS result = new M2C_JLJS { NId = pocket, NYPPos = pocket };
			result.ALights.AddRange(lights);
			List<NKNV> history = this.MmjlHistoryOf(tableId);
			foreach (int light in lights)
			{
				history.Add(new NKNV { Key = light, Value = lights[0] != 0 ? 0 : 1 });
			}
			history.RemoveRange(0, Math.Max(0, history.Count - MmjlRules.HistoryLength));
			List<LobbyPlayer> players = this.PlayersAt(tableId).ToList();
			foreach (LobbyPlayer player in players)
			{
				round.Stakes.TryGetValue(player.Info.NPlayerId, out long[] stakes);
				long win = stakes == null ? 0 : MmjlRules.Payout(stakes, lights);
				this.PayWin(player, stakes?.Sum() ?? 0, win);
				result.Roles.Add(new JsRole { RoleId = player.Info.NPlayerId, DiffGold = win, Gold = player.Info.NGold });
			}
			this.Say($"MMJL table {tableId} round {round.Id}: pocket {pocket}, lights {string.Join(",", lights)}");
			foreach (LobbyPlayer player in players)
			{
				this.GateSessionOf(player.Info.NPlayerId)?.Send(result);
			}
		}
	}
}
