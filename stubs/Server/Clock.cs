// Stand-in for the game server: its clock and what it does by itself. The server's day is DaySeconds
// long (server.json), day 0 being the UTC date it started on: with 86400 its days are the UTC dates.
// Its weeks start on Mondays; its months are those of the days' dates. Four times a second, under
// the lock the messages are handled in, it turns the day when a new one has begun (the daily counts
// start again and the players online are told, C_ResetDailyInfo; the day's activity ranks are
// awarded by mail; a new week takes the keys collected) and takes out who sits idle at a table: no
// bet or win settled for IdleSeconds gets the idle tip (MP2C_KickRoom_Tip), KickSeconds more stands
// the player up and moves it to the room (M2C_Server_Tables, G2C_EnterMap_Actor_Msg).
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ETHotfix;

namespace Server
{
	public sealed partial class GameServer
	{
		private readonly DateTime origin = DateTime.UtcNow.Date;
		private long today;
		private CancellationTokenSource clock;

		private long DayTicks => this.Settings.DaySeconds * TimeSpan.TicksPerSecond;

		/// <summary>The server's day now.</summary>
		public long Today => (DateTime.UtcNow.Ticks - this.origin.Ticks) / this.DayTicks;

		/// <summary>The date a server day stands for.</summary>
		public DateTime DateOf(long day)
		{
			return this.origin.AddDays(day);
		}

		/// <summary>The server day of a date.</summary>
		public long DayOf(DateTime date)
		{
			return (long) (date.Date - this.origin).TotalDays;
		}

		/// <summary>The week of a server day (weeks counted from the Monday of the year 1).</summary>
		public long WeekOf(long day)
		{
			return this.DateOf(day).Ticks / TimeSpan.TicksPerDay / 7;
		}

		public long MonthOf(long day)
		{
			return this.DateOf(day).Year * 12 + this.DateOf(day).Month;
		}

		/// <summary>When this week ends (UTC ticks).</summary>
		public long WeekEnd
		{
			get
			{
				long day = this.Today;
				long end = day + 7 - this.DateOf(day).Ticks / TimeSpan.TicksPerDay % 7;
				return this.origin.Ticks + end * this.DayTicks;
			}
		}

		private void StartClock()
		{
			this.today = this.Today;
			this.clock = new CancellationTokenSource();
			CancellationToken stop = this.clock.Token;
			Task.Run(async () =>
			{
				while (!stop.IsCancellationRequested)
				{
					await Task.Delay(250);
					lock (this.handleLock)
					{
						try
						{
							this.Tick();
						}
						catch (Exception e)
						{
							this.Say($"clock: {e}");
						}
					}
				}
			});
		}

		private void Tick()
		{
			long day = this.Today;
			if (day != this.today)
			{
				long before = this.today;
				this.today = day;
				this.TurnDay(before, day);
			}
			this.KickIdle();
		}

		private void TurnDay(long before, long day)
		{
			this.Say($"day {this.DateOf(day):yyyy-MM-dd} begins");
			this.AwardActivityRanks(before);
			bool newWeek = this.WeekOf(before) != this.WeekOf(day);
			foreach (LobbyPlayer player in this.LobbyPlayers)
			{
				long id = player.Info.NPlayerId;
				player.Info.IsSignIn = false;
				player.Info.JjjRemainedNum = LobbyFeatures.ReliefTimes;
				player.Info.CanSwitchPlayerStateNum = 1;
				this.FeaturesOf(id)?.NewDay(newWeek);
				if (this.socialPlayers.TryGetValue(id, out SocialPlayer social))
				{
					social.GiveRemained = SocialPlayer.DailyGiveGold;
				}
				this.Push(id, new C_ResetDailyInfo { RemainedJJJNum = player.Info.JjjRemainedNum, SignInDays = player.Info.SignInDays });
			}
		}

		private void KickIdle()
		{
			long now = DateTime.UtcNow.Ticks;
			foreach (LobbyPlayer player in this.LobbyPlayers.Where(p => p.TableId != 0).ToList())
			{
				PlayTotals totals = this.TotalsOf(player);
				if (totals.IdleTipAt == 0 && now - totals.LastPlay >= this.Settings.IdleSeconds * TimeSpan.TicksPerSecond)
				{
					totals.IdleTipAt = now;
					this.Push(player.Info.NPlayerId, new MP2C_KickRoom_Tip());
				}
				else if (totals.IdleTipAt != 0 && now - totals.IdleTipAt >= this.Settings.KickSeconds * TimeSpan.TicksPerSecond)
				{
					this.Say($"{player.Info.NPlayerId} idle at table {player.TableId}: taken out");
					this.StandUp(player);
					this.Push(player.Info.NPlayerId, new M2C_Server_Tables { Ids = { this.TablesOf(player.RoomId) } });
					this.Push(player.Info.NPlayerId, new G2C_EnterMap_Actor_Msg { MapType = player.RoomId });
				}
			}
		}
	}
}
