// Stand-in for the game server: the timed events of a fishing table with players in (their sit-down
// answered). Every FishTideSeconds (server.json) a fish tide comes: the table's background turns to the
// next of the games' four (M2C_BG, IsFishComming: the clients clear the sea and change the background)
// and new lines follow (M2C_FishLines). Every FireBirdSeconds the fire-bird attack is offered to the
// next of its players in turn (M2C_HNG, to that player only; not in Fish_Hw, whose scene has no fire
// bird): its client sends the attack as a C2M_HitFish of bullet 0 listing the fish it sweeps, which
// are killed and paid at the player's cannon rate times their own (M2C_FishDie FishType FirePhoenix,
// to the table), once an offer; a player not offered the attack gets nothing. The client shows one
// attack a seat and counts the gold of the last sweep told when its bird has flown (HuoniaoShowComponent),
// so a player is offered no other attack while one is on its screen: until its sweep's award notice
// comes back (C2MAP_AwardNotice_Ack, once the gold is counted), or, for a sweep that paid nothing, its
// turn FireBirdSeconds later; a player sitting down again has none on its screen. In Fish_SSS the
// seat's award screen (AwardEffectComponent) shows one award at a time and a later one (a golden
// phoenix's, peacock's or king fish's wheel, a card) replaces the sweep's, whose notice is then never
// sent: there a sweep holds the player's turn until its notice comes back or FireBirdSeconds after it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ETHotfix;

namespace Server
{
	public sealed partial class FishTable
	{
		/// <summary>The background shown, 0 to FishBgs - 1: the sit-down answers it, a tide turns it.</summary>
		public int Bg;

		/// <summary>When the last tide came and the last fire-bird attack was offered (ticks).</summary>
		public long TideAt, FireBirdAt;

		/// <summary>The fire-bird attacks on the players' screens: their ids, with their sweep's award notice (0 until it is sent).</summary>
		public readonly Dictionary<long, long> FireBirds = new Dictionary<long, long>();

		/// <summary>When each player's last fire-bird sweep was paid (ticks).</summary>
		public readonly Dictionary<long, long> FireBirdSweeps = new Dictionary<long, long>();

		/// <summary>The fire-bird attacks offered at the table, whose count picks the next player's turn.</summary>
		public int FireBirdTurns;

		/// <summary>Looks every second for the events due while players are in; none while the table is empty.</summary>
		public Timer EventTimer;
	}

	public sealed partial class GameServer
	{
		/// <summary>The backgrounds of a fishing game's scene (the client's four background musics; its light shows on the fourth).</summary>
		public const int FishBgs = 4;

		/// <summary>The table's events start as the first player is in; the first of each comes its time after that.</summary>
		private void StartTableEvents(FishTable table, long tableId)
		{
			if (table.EventTimer != null)
			{
				return;
			}
			table.TideAt = table.FireBirdAt = DateTime.UtcNow.Ticks;
			table.EventTimer = new Timer(_ =>
			{
				lock (this.handleLock)
				{
					this.TableEvents(tableId);
				}
			}, null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
		}

		/// <summary>The events due at the table: a tide, a fire-bird attack offered.</summary>
		private void TableEvents(long tableId)
		{
			FishTable table = this.FishTableAt(tableId);
			List<ServerSession> sessions = this.SessionsIn(table, tableId);
			if (sessions.Count == 0)
			{
				table.EventTimer?.Dispose();
				table.EventTimer = null;
				return;
			}
			long now = DateTime.UtcNow.Ticks;
			if (this.Settings.FishTideSeconds > 0 && now - table.TideAt >= TimeSpan.TicksPerSecond * this.Settings.FishTideSeconds)
			{
				table.TideAt = now;
				table.Bg = (table.Bg + 1) % FishBgs;
				this.Say($"table {tableId}: a fish tide, background {table.Bg}");
				foreach (ServerSession session in sessions)
				{
					session.Send(new M2C_BG { BgIndex = table.Bg, IsFishComming = true });
				}
				this.PushFishLines(tableId);
			}
			int game = GameOfRoom(RoomOfGameMap((int) (tableId / 10000)));
			if (this.Settings.FireBirdSeconds > 0 && now - table.FireBirdAt >= TimeSpan.TicksPerSecond * this.Settings.FireBirdSeconds
					&& game != (int) EServerGameId.Fish_Hw)
			{
				// Fish_SSS's award screen (AwardEffectComponent) sends no notice for an award a later one replaces: a sweep there holds
				// the player's turn FireBirdSeconds at most.
				ServerSession session = Enumerable.Range(table.FireBirdTurns, sessions.Count).Select(turn => sessions[turn % sessions.Count])
						.FirstOrDefault(next => !table.FireBirds.TryGetValue(next.AccountId, out long notice) || notice != 0 && game == (int) EServerGameId.Fish_SSS
								&& now - table.FireBirdSweeps[next.AccountId] >= TimeSpan.TicksPerSecond * this.Settings.FireBirdSeconds);
				if (session != null)
				{
					table.FireBirdAt = now;
					table.FireBirdTurns++;
					table.FireBirds[session.AccountId] = 0;
					this.Say($"table {tableId}: the fire-bird attack offered to {session.AccountId}");
					session.Send(new M2C_HNG());
				}
			}
		}

		/// <summary>
		/// The fire-bird attack the player was offered (a C2M_HitFish of bullet 0): the fish it lists alive at the table die and
		/// pay the player's cannon rate times their own; the player and the others at the table are told (M2C_FishDie). False
		/// (nothing done) for a player with no attack offered.
		/// </summary>
		public bool FireBirdHit(ServerSession session, C2M_HitFish message)
		{
			LobbyPlayer player = this.PlayerOf(session);
			FishTable table = this.FishTableOf(player);
			if (!table.FireBirds.TryGetValue(player.Info.NPlayerId, out long notice) || notice != 0)
			{
				return false;
			}
			int rate = this.FishPlayerOf(player).Rate;
			M2C_FishDie die = new M2C_FishDie { FishType = (int) EGunType.FirePhoenix, PlayerId = player.Info.NPlayerId, Pb1B1 = rate };
			foreach (long id in message.AuxiliaryFish.Distinct())
			{
				if (table.Fish.Remove(id, out (int ConfigId, int Rate, int ArrayType) fish))
				{
					die.Fishes.Add(new M_FishDieGold { Id = id, Gold = (long) rate * fish.Rate });
					die.SumGold += (long) rate * fish.Rate;
					++table.Kills;
				}
			}
			if (die.SumGold > 0)
			{
				table.FireBirds[player.Info.NPlayerId] = die.AwardNoticeId = ++this.awardNoticeIds;
				table.FireBirdSweeps[player.Info.NPlayerId] = DateTime.UtcNow.Ticks;
			}
			else
			{
				table.FireBirds.Remove(player.Info.NPlayerId);
			}
			this.PayWin(player, 0, die.SumGold);
			this.Say($"{player.Info.NPlayerId}: the fire bird killed {die.Fishes.Count} fish for {die.SumGold}, gold {player.Info.NGold}");
			session.Send(die);
			this.SendToOthersAtTable(player, die);
			return true;
		}

		/// <summary>
		/// An award shown to its end (C2MAP_AwardNotice_Ack): a fire-bird sweep's ends the attack on the player's screen, a
		/// fire or lightning dragon's of the player's its death at the table.
		/// </summary>
		public void AwardAcknowledged(LobbyPlayer player, long notice)
		{
			FishTable table = player.TableId == 0 ? null : this.FishTableOf(player);
			if (table != null && table.FireBirds.TryGetValue(player.Info.NPlayerId, out long sweep) && sweep == notice)
			{
				table.FireBirds.Remove(player.Info.NPlayerId);
			}
			if (table != null && table.Deaths.TryGetValue(notice, out (int Kind, long Player) death) && death.Player == player.Info.NPlayerId)
			{
				table.Deaths.Remove(notice);
				this.Say($"{player.Info.NPlayerId}: fish {death.Kind}'s death played, award notice {notice}");
			}
		}
	}
}
