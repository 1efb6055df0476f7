// Stand-in for the game server: a bet on the roulette table (the stakes on all 22 spots). Each
// player at the table is told the player's stakes and gold (M2C_Yafen); a bet refused (the round
// closed, or more than the gold) is answered with the stakes kept before it.
using ETHotfix;

namespace Server
{
	public class C2M_Actor_YafenHandler : Handler<C2M_Actor_Yafen>
	{
		protected override void Run(ServerSession session, C2M_Actor_Yafen message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			bool taken = session.Server.BetMmjl(player, message.Id, message.LightsNb1);
			M2C_Yafen answer = new M2C_Yafen { RoleId = player.Info.NPlayerId, Pos = player.Pos, Gold = player.Info.NGold, Id = message.Id, Params = taken ? 0 : 1 };
			answer.LightsNb1.AddRange(session.Server.MmjlStakesOf(player));
			foreach (LobbyPlayer other in session.Server.PlayersAt(player.TableId))
			{
				session.Server.GateSessionOf(other.Info.NPlayerId)?.Send(answer);
			}
			if (player.TableId == 0)
			{
				session.Send(answer);
			}
		}
	}
}
