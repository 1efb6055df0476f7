// Stand-in for the game server: a shot. It costs the bullet's rate in gold (none when the player
// has not that much), and the other players at the table see it (M2C_Fire).
using ETHotfix;

namespace Server
{
	public class C2M_FireHandler : Handler<C2M_Fire>
	{
		protected override void Run(ServerSession session, C2M_Fire message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			M_Bullet bullet = message.Bullet;
			if (player.TableId == 0 || bullet == null || bullet.Pb1B1 <= 0 || player.Info.NGold < bullet.Pb1B1)
			{
				return;
			}
			session.Server.TakeBet(player, bullet.Pb1B1);
			FishTable table = session.Server.FishTableOf(player);
			table.Bullets[(player.Info.NPlayerId, bullet.Id)] = bullet.Pb1B1;
			++table.Shots;
			session.Server.SendToOthersAtTable(player, new M2C_Fire
			{
				Bullet = new M_Bullet
				{
					Id = bullet.Id, RoleId = player.Info.NPlayerId, Direction = bullet.Direction, Pb1B1 = bullet.Pb1B1,
					CreateTime = bullet.CreateTime,
				},
			});
		}
	}
}
