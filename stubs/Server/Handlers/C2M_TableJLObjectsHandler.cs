// Stand-in for the game server: entering a roulette table answers its round (open for bets), the
// players seated with their gold as it is now and the player's stakes, the lit numbers so far and
// the table's voice channel.
using ETHotfix;

namespace Server
{
	public class C2M_TableJLObjectsHandler : Handler<C2M_TableJLObjects, M2C_TableJLObjects>
	{
		protected override void Run(ServerSession session, C2M_TableJLObjects request, M2C_TableJLObjects response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.TableId == 0)
			{
				response.Error = GameServer.ERR_NotInRoom;
				return;
			}
			MmjlRound round = session.Server.MmjlRoundOf(player);
			response.Id = round.Id;
			response.StartTime = round.StartTime;
			response.EndTime = round.EndTime;
			M_Role_Show_Info[] seats = session.Server.SeatsAt(player.TableId);
			for (int pos = 0; pos < seats.Length; pos++)
			{
				if (pos == player.Pos)
				{
					DeskJLRole self = new DeskJLRole { Pos = pos, ShowInfo = player.ShowInfo() };
					self.Yafen.AddRange(session.Server.MmjlStakesOf(player));
					response.Players.Add(self);
				}
				else if (seats[pos] != null)
				{
					response.Players.Add(new DeskJLRole { Pos = pos, ShowInfo = session.Server.LobbyPlayerOf(seats[pos].Id).ShowInfo() });
				}
			}
			response.Histroy.AddRange(session.Server.MmjlHistoryOf(player.TableId));
			response.ChannelName = player.TableId.ToString();
			response.Token = "";
		}
	}
}
