// Stand-in for the game server: the double cannon's two bullets reach the fish they were locked on
// (DoubleCannonComponent, Double_Bullet: the client charged twice the rate Pb when firing, and gives it
// back where they find no fish, sending nothing). The hit costs the two bullets and hits the fish as a
// bullet does (see GameServer.HitFish), paying the cost times the fish's rate.
using ETHotfix;

namespace Server
{
	public class C2M_Fish_Tiger_HitFishHandler : Handler<C2M_Fish_Tiger_HitFish>
	{
		protected override void Run(ServerSession session, C2M_Fish_Tiger_HitFish message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			long cost = (long) message.Pb * 2;
			if (player.TableId != 0 && cost > 0 && session.Server.TakeBet(player, cost))
			{
				++session.Server.FishTableOf(player).Shots;
				session.Server.HitFish(session, message.MainFishId, message.Pb, cost);
			}
		}
	}
}
