// Stand-in for the game server: a tick of the lightning lock on a fish (LightningCannonComponent): it
// costs the shots the client made, Num of rate Pb, and hits the fish as a bullet does (see
// GameServer.HitFish), paying the cost times the fish's rate; the others at the table take the cost
// off the player's seat (M2C_Fish_Lock_HitFish: their screens charge only their own shots). Shots
// the gold does not cover are not made.
using ETHotfix;

namespace Server
{
	public class C2M_Fish_Lock_HitFishHandler : Handler<C2M_Fish_Lock_HitFish>
	{
		protected override void Run(ServerSession session, C2M_Fish_Lock_HitFish message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			long cost = (long) message.Pb * message.Num;
			if (player.TableId != 0 && cost > 0 && session.Server.TakeBet(player, cost))
			{
				++session.Server.FishTableOf(player).Shots;
				session.Server.SendToOthersAtTable(player, new M2C_Fish_Lock_HitFish { RoleId = player.Info.NPlayerId, Gold = cost });
				session.Server.HitFish(session, message.MainFishId, message.Pb, cost);
			}
		}
	}
}
