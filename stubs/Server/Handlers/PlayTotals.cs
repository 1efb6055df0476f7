// Stand-in for the game server: what it keeps of each account's play, from the bets it takes and the
// wins it pays (Play.cs): the gold bet and won, each game's rounds settled, wins and biggest win, the
// biggest wins of the week and of the month, the day's wins by kind of game (ActivityType)
// and the time seated at tables. The ranks, the golden wealth list and the player's record are made
// from them. What follows from play at once is here too: a bet or a win settled (a free game's too)
// starts the idle time again, a key drops at every KeyWins-th win (M2C_Game_DropItem), and a win of
// BigWinOdds times its bet or more is announced to every player online (M2C_TableAnnouncement).
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace Server
{
	public sealed class GameTotals
	{
		public int Rounds;
		public int Wins;
		public long MaxWin;
	}

	/// <summary>A win: the game's room it was won in, when (UTC ticks) and the server's week and month then.</summary>
	public sealed class WinRecord
	{
		public long Win;
		public long Bet;
		public int RoomId;
		public long Time;
		public long Week;
		public long Month;
		/// <summary>The spins of the slots round it is, played back from the win ranks (null: none).</summary>
		public M_Rank_Info Played;
	}

	public sealed class PlayTotals
	{
		public long Bet;
		public long Won;
		public int Wins;
		public long MaxWin;
		public long SeatedTicks;
		/// <summary>When the seat was taken (UTC ticks), the last bet or win settled since, and the idle tip sent since (0: none).</summary>
		public long SeatedSince;
		public long LastPlay;
		public long IdleTipAt;
		public readonly Dictionary<int, GameTotals> Games = new Dictionary<int, GameTotals>();
		/// <summary>The biggest win of the week and of the month, by game id (0: all games).</summary>
		public readonly Dictionary<int, WinRecord> WeekBest = new Dictionary<int, WinRecord>();
		public readonly Dictionary<int, WinRecord> MonthBest = new Dictionary<int, WinRecord>();
		public readonly Dictionary<(long, int), long> DayWins = new Dictionary<(long, int), long>();

		public GameTotals Game(int gameId)
		{
			if (!this.Games.TryGetValue(gameId, out GameTotals game))
			{
				this.Games[gameId] = game = new GameTotals();
			}
			return game;
		}
	}

	public sealed partial class GameServer
	{
		private readonly Dictionary<long, PlayTotals> playTotals = new Dictionary<long, PlayTotals>();

		public PlayTotals TotalsOf(LobbyPlayer player)
		{
			if (!this.playTotals.TryGetValue(player.Info.NPlayerId, out PlayTotals totals))
			{
				this.playTotals[player.Info.NPlayerId] = totals = new PlayTotals();
			}
			return totals;
		}

		/// <summary>A seat taken: the time seated and the idle time start.</summary>
		private void Seated(LobbyPlayer player)
		{
			PlayTotals totals = this.TotalsOf(player);
			totals.SeatedSince = totals.LastPlay = DateTime.UtcNow.Ticks;
			totals.IdleTipAt = 0;
		}

		private void Unseated(LobbyPlayer player)
		{
			PlayTotals totals = this.TotalsOf(player);
			totals.SeatedTicks += DateTime.UtcNow.Ticks - totals.SeatedSince;
			totals.SeatedSince = 0;
			totals.IdleTipAt = 0;
		}

		/// <summary>The kind of a game in the activity ranks, its ActivityType: BNCF, SSS, MMJL, the DFDC slots, PAMAN, the other fishing games, the other slots.</summary>
		public static int KindOf(int gameId)
		{
			switch ((EServerGameId) gameId)
			{
				case EServerGameId.Fish_BNCF: return (int) ActivityType.EActBn;
				case EServerGameId.Fish_SSS: return (int) ActivityType.EActSs;
				case EServerGameId.MMJL: return (int) ActivityType.EActJl;
				case EServerGameId.Slots_DFDC:
				case EServerGameId.Slots_DFDC_2: return (int) ActivityType.EActSlotsDfdc;
				case EServerGameId.Card_PAMAN: return (int) ActivityType.EActPaman;
			}
			string name = ((EServerGameId) gameId).ToString();
			return (int) (name.StartsWith("Fish_") ? ActivityType.EActFish : name.StartsWith("Slots_") ? ActivityType.EActSlots : ActivityType.EActNone);
		}

		private void BetTaken(LobbyPlayer player, long bet)
		{
			PlayTotals totals = this.TotalsOf(player);
			totals.Bet += bet;
			totals.LastPlay = DateTime.UtcNow.Ticks;
			totals.IdleTipAt = 0;
		}

		private void WinPaid(LobbyPlayer player, long bet, long win, M_Rank_Info played)
		{
			PlayTotals totals = this.TotalsOf(player);
			int gameId = player.RoomId != 0 ? GameOfRoom(player.RoomId) : 0;
			GameTotals game = totals.Game(gameId);
			totals.Won += win;
			totals.LastPlay = DateTime.UtcNow.Ticks;
			totals.IdleTipAt = 0;
			game.Rounds++;
			if (win <= 0)
			{
				return;
			}
			totals.Wins++;
			game.Wins++;
			totals.MaxWin = Math.Max(totals.MaxWin, win);
			game.MaxWin = Math.Max(game.MaxWin, win);
			long today = this.Today;
			WinRecord record = new WinRecord { Win = win, Bet = bet, RoomId = player.RoomId, Time = DateTime.UtcNow.Ticks, Week = this.WeekOf(today), Month = this.MonthOf(today), Played = played };
			foreach (int id in new[] { 0, gameId }.Distinct())
			{
				Keep(totals.WeekBest, id, record, r => r.Week);
				Keep(totals.MonthBest, id, record, r => r.Month);
			}
			totals.DayWins.TryGetValue((today, KindOf(gameId)), out long dayWins);
			totals.DayWins[(today, KindOf(gameId))] = dayWins + win;

			LobbyFeatures features = this.FeaturesOf(player.Info.NPlayerId);
			if (features != null && this.Settings.KeyWins > 0 && totals.Wins % this.Settings.KeyWins == 0)
			{
				features.KeyCount++;
				this.Say($"{player.Info.NPlayerId}: a key dropped ({features.KeyCount} this week)");
				M2C_Game_DropItem drop = new M2C_Game_DropItem();
				drop.Items.Add(new M_Good_Item { Num = 1 });
				this.Push(player.Info.NPlayerId, drop);
			}
			if (player.TableId != 0 && bet > 0 && win >= bet * this.Settings.BigWinOdds)
			{
				M_Role_Show_Info shown = player.ShowInfo();
				TableAnnouncement announcement = new TableAnnouncement
				{
					Type = GameMapOf(player.RoomId), Name = shown.Name, DeskName = (player.TableId % 10000).ToString(), SubDeskId = (int) (player.TableId % 10000),
					Jinbi = win, Multiple = win / bet, AccountId = shown.Id, Icon = shown.Pic, Vip = shown.Vip, PlayerState = shown.PlayerState, HeadFrame = shown.HeadFrame,
				};
				this.Say($"{player.Info.NPlayerId}: big win {win} on {bet} announced");
				foreach (LobbyPlayer other in this.LobbyPlayers)
				{
					this.Push(other.Info.NPlayerId, new M2C_TableAnnouncement { Announcement = announcement });
				}
			}
		}

		private static void Keep(Dictionary<int, WinRecord> best, int gameId, WinRecord record, Func<WinRecord, long> period)
		{
			if (!best.TryGetValue(gameId, out WinRecord kept) || period(kept) != period(record) || kept.Win < record.Win)
			{
				best[gameId] = record;
			}
		}

		/// <summary>The biggest win of this week (else this month) in a game (0: all), or null.</summary>
		public WinRecord BestWin(LobbyPlayer player, bool week, int gameId)
		{
			PlayTotals totals = this.TotalsOf(player);
			long today = this.Today;
			(week ? totals.WeekBest : totals.MonthBest).TryGetValue(gameId, out WinRecord record);
			return record != null && (week ? record.Week == this.WeekOf(today) : record.Month == this.MonthOf(today)) ? record : null;
		}

		/// <summary>A rank's item of a win: its game, when and how many times its bet.</summary>
		public static M_RankItem WinItem(LobbyPlayer player, WinRecord record)
		{
			return record == null ? null : new M_RankItem
			{
				Player = player.ShowInfo(), Score = record.Win, GameId = GameOfRoom(record.RoomId), TimeStamp = record.Time,
				Odds = record.Bet > 0 ? (int) (record.Win / record.Bet) : 0, Info = record.Played,
			};
		}

		/// <summary>The players' wins on a day in a kind of games, best first.</summary>
		public List<(LobbyPlayer, long)> DayRank(long day, int kind)
		{
			return this.LobbyPlayers.Select(p => (p, this.TotalsOf(p).DayWins.TryGetValue((day, kind), out long won) ? won : 0))
					.Where(p => p.Item2 > 0).OrderByDescending(p => p.Item2).ToList();
		}

		/// <summary>The day's activity ranks are over: each player ranked gets its award (ActivityAwardConfig) by mail.</summary>
		private void AwardActivityRanks(long day)
		{
			for (int kind = (int) ActivityType.EActBn; kind <= (int) ActivityType.EActPaman; kind++)
			{
				string label = LobbyRules.Rows<Language>().Find(l => l.Key == "Rank_ActivityType_" + kind)?.EN;
				List<(LobbyPlayer, long)> rank = this.DayRank(day, kind);
				for (int i = 0; i < rank.Count; i++)
				{
					ActivityAwardConfig row = LobbyRules.Row<ActivityAwardConfig>(i + 1);
					long id = rank[i].Item1.Info.NPlayerId;
					if (row != null)
					{
						this.FeaturesOf(id)?.GiveMail(this, id, $"Activity rank {this.DateOf(day):yyyy-MM-dd}", $"No. {i + 1} of the day's {label} rank: {rank[i].Item2} won.", row.award);
					}
				}
			}
		}

		/// <summary>The player's record: the totals of its play and each game's.</summary>
		public M_PlayerRecord RecordOf(LobbyPlayer player)
		{
			PlayTotals totals = this.TotalsOf(player);
			long seated = totals.SeatedTicks + (totals.SeatedSince != 0 ? DateTime.UtcNow.Ticks - totals.SeatedSince : 0);
			M_Record_Slots Slots(EServerGameId id) => new M_Record_Slots { RoundsNum = totals.Game((int) id).Rounds, MaxWinScore = totals.Game((int) id).MaxWin };
			M_Record_Fish Fish(EServerGameId id) => new M_Record_Fish { KillNum = totals.Game((int) id).Wins, MaxWinScore = totals.Game((int) id).MaxWin };
			return new M_PlayerRecord
			{
				Personal = new M_Record_Personal
				{
					TotalWinScore = totals.Won - totals.Bet, MaxWinScore = totals.MaxWin, TotalPlayGameTime = (int) (seated / TimeSpan.TicksPerSecond),
					SendRedPacketCount = this.RedPackets.Values.Count(r => r.Sender.Id == player.Info.NPlayerId),
					SendGiveGiftCount = this.Gifts.Values.Count(g => g.SenderId == player.Info.NPlayerId),
				},
				SlotsDFDC1 = Slots(EServerGameId.Slots_DFDC),
				SlotsDFDC2 = Slots(EServerGameId.Slots_DFDC_2),
				SlotsFiveDragon1 = Slots(EServerGameId.Slots_WL),
				SlotsFiveDragon2 = Slots(EServerGameId.Slots_WL_2),
				SlotsFaFaFa = new M_Record_Slots_FaFaFa { Info = Slots(EServerGameId.Slots_FFF) },
				FishBNCF = Fish(EServerGameId.Fish_BNCF),
				FishSSS = Fish(EServerGameId.Fish_SSS),
				MMJL = new M_Record_MMJL { RoundsNum = totals.Game((int) EServerGameId.MMJL).Rounds, MaxWinScore = totals.Game((int) EServerGameId.MMJL).MaxWin },
				PAMAN = new M_Record_PAMAN { RoundsNum = totals.Game((int) EServerGameId.Card_PAMAN).Rounds, MaxWinScore = totals.Game((int) EServerGameId.Card_PAMAN).MaxWin },
				SlotsPanda = Slots(EServerGameId.Slots_PANDA),
				FishLW = Fish(EServerGameId.Fish_LW),
				SlotsPiggyBanker = Slots(EServerGameId.Slots_PigBank),
				FishJurassic = Fish(EServerGameId.Fish_Jurassic),
				FishHW = Fish(EServerGameId.Fish_Hw),
				SlotsZeus = Slots(EServerGameId.Slots_Zeus),
				SlotsStarlightPrincess = Slots(EServerGameId.Slots_StarLightPrincess),
				SlotsSweetBonanza = Slots(EServerGameId.Slots_SweetBonanza),
				SlotsGatotKaca = Slots(EServerGameId.Slots_Gatot),
				SlotsMahjongWins = Slots(EServerGameId.Slots_Mahjong),
			};
		}
	}
}
