// Stand-in for the game server: the tables of the rooms. A room (EServerMapId *_Room_*, its game
// id the tens of it) has TablesPerRoom tables; table n of a room is (100000 + room) * 10000 + n,
// the number the client shows is n (the room screen counts on two pages of tables at least). A
// fishing table has 4 seats, a roulette table 8, the other games 1. A seat is taken by the player
// who sat there: taking or leaving it is told to the room's other players at its table list
// (M2C_Other_Enter_Map, M2C_Other_Leave_Map), to the table's (M2C_Other_Enter_Room,
// M2C_Other_Leave_Room) and to the player's friends online (GameServer.PushPosition).
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace Server
{
	public sealed partial class GameServer
	{
		public const int TablesPerRoom = 30;

		public const int ERR_SeatTaken = 200801;

		public const int ERR_NoFreeSeat = 200802;

		public const int ERR_NotInRoom = 200803;

		/// <summary>Table id -> who sits on each seat (null: free).</summary>
		private readonly Dictionary<long, M_Role_Show_Info[]> tables = new Dictionary<long, M_Role_Show_Info[]>();

		public static int GameMapOf(int roomId)
		{
			return 100000 + roomId;
		}

		public static int RoomOfGameMap(int gameMap)
		{
			return gameMap - 100000;
		}

		public static int GameOfRoom(int roomId)
		{
			return roomId / 10 * 10;
		}

		public static int SeatsOf(int roomId)
		{
			string game = ((EServerGameId) GameOfRoom(roomId)).ToString();
			return game.StartsWith("Fish_") ? 4 : game == nameof(EServerGameId.MMJL) ? 8 : 1;
		}

		public List<long> TablesOf(int roomId)
		{
			List<long> ids = new List<long>();
			for (int n = 1; n <= TablesPerRoom; n++)
			{
				ids.Add((long) GameMapOf(roomId) * 10000 + n);
			}
			return ids;
		}

		/// <summary>The seats of a table, all free when first asked for.</summary>
		public M_Role_Show_Info[] SeatsAt(long tableId)
		{
			if (!this.tables.TryGetValue(tableId, out M_Role_Show_Info[] seats))
			{
				seats = new M_Role_Show_Info[SeatsOf(RoomOfGameMap((int) (tableId / 10000)))];
				this.tables.Add(tableId, seats);
			}
			return seats;
		}

		/// <summary>The players seated in each game (EServerGameId).</summary>
		public int SeatedIn(int gameId)
		{
			return this.tables.Where(table => GameOfRoom(RoomOfGameMap((int) (table.Key / 10000))) == gameId).Sum(table => table.Value.Count(seat => seat != null));
		}

		public M_Table_Detail TableDetail(long tableId)
		{
			M_Table_Detail detail = new M_Table_Detail { Id = tableId, Name = (tableId % 10000).ToString() };
			M_Role_Show_Info[] seats = this.SeatsAt(tableId);
			for (int pos = 0; pos < seats.Length; pos++)
			{
				if (seats[pos] != null)
				{
					detail.Roles.Add(new M_Table_Role { Pos = pos, PlayerId = seats[pos].Id, Info = seats[pos] });
				}
			}
			return detail;
		}

		/// <summary>Seats the player (leaving its seat before); false when the seat is taken or not there.</summary>
		public bool Sit(LobbyPlayer player, long tableId, int pos)
		{
			M_Role_Show_Info[] seats = this.SeatsAt(tableId);
			if (pos < 0 || pos >= seats.Length || (seats[pos] != null && seats[pos].Id != player.Info.NPlayerId))
			{
				return false;
			}
			this.StandUp(player);
			seats[pos] = player.ShowInfo();
			player.TableId = tableId;
			player.Pos = pos;
			player.RoomId = RoomOfGameMap((int) (tableId / 10000));
			player.Info.RecentEnterGameId = GameOfRoom(player.RoomId);
			this.Seated(player);
			this.PushPosition(player.Info.NPlayerId);
			foreach (LobbyPlayer other in this.LobbyPlayers.Where(other => other != player && other.RoomId == player.RoomId))
			{
				if (other.TableId == 0)
				{
					this.Push(other.Info.NPlayerId, new M2C_Other_Enter_Map { TableId = tableId, Pos = pos, PlayerId = player.Info.NPlayerId, Info = seats[pos] });
				}
				else if (other.TableId == tableId)
				{
					this.Push(other.Info.NPlayerId, new M2C_Other_Enter_Room { Pos = pos, PlayerId = player.Info.NPlayerId, ShowInfo = seats[pos], Nb1Pb = 1 });
				}
			}
			return true;
		}

		/// <summary>Seats the player at the first free seat of the room, on a table other than skipTable.</summary>
		public bool SitAnywhere(LobbyPlayer player, int roomId, long skipTable = 0)
		{
			foreach (long tableId in this.TablesOf(roomId))
			{
				M_Role_Show_Info[] seats = this.SeatsAt(tableId);
				for (int pos = 0; tableId != skipTable && pos < seats.Length; pos++)
				{
					if (seats[pos] == null)
					{
						return this.Sit(player, tableId, pos);
					}
				}
			}
			return false;
		}

		public void StandUp(LobbyPlayer player)
		{
			if (player.TableId == 0)
			{
				return;
			}
			long tableId = player.TableId;
			int pos = player.Pos;
			if (this.tables.TryGetValue(tableId, out M_Role_Show_Info[] seats))
			{
				seats[pos] = null;
			}
			player.TableId = 0;
			player.Pos = -1;
			this.Unseated(player);
			this.PushPosition(player.Info.NPlayerId);
			foreach (LobbyPlayer other in this.LobbyPlayers.Where(other => other != player && other.RoomId == player.RoomId))
			{
				if (other.TableId == 0)
				{
					this.Push(other.Info.NPlayerId, new M2C_Other_Leave_Map { TableId = tableId, Pos = pos });
				}
				else if (other.TableId == tableId)
				{
					this.Push(other.Info.NPlayerId, new M2C_Other_Leave_Room { Pos = pos });
				}
			}
		}
	}
}
