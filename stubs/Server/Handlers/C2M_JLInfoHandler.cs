// Stand-in for the game server: the table's round open for bets (a new one once the last closed).
using ETHotfix;

namespace Server
{
	public class C2M_JLInfoHandler : Handler<C2M_JLInfo, M2C_JLInfo>
	{
		protected override void Run(ServerSession session, C2M_JLInfo request, M2C_JLInfo response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.TableId == 0)
			{
				response.Error = GameServer.ERR_NotInRoom;
				return;
			}
			MmjlRound round = session.Server.MmjlRoundOf(player);
			response.NId = round.Id;
			response.StartTime = round.StartTime;
			response.EndTime = round.EndTime;
		}
	}
}
