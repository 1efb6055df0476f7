// Stand-in for the game server: a bullet hits a fish. The fish dies and pays the bullet's rate times
// its own (see GameServer.HitFish); the player and the others at the table are told (M2C_FishDie). A
// bullet not fired (or spent) or a fish not alive (already dead) gives nothing. A hit with no bullet
// (BulletId 0) is a special cannon's shot or the fire-bird attack (GameServer.SpecialShot).
using ETHotfix;

namespace Server
{
	public class C2M_HitFishHandler : Handler<C2M_HitFish>
	{
		protected override void Run(ServerSession session, C2M_HitFish message)
		{
			if (message.BulletId == 0)
			{
				session.Server.SpecialShot(session, message);
				return;
			}
			LobbyPlayer player = session.Server.PlayerOf(session);
			FishTable table = session.Server.FishTableOf(player);
			if (table.Bullets.Remove((player.Info.NPlayerId, message.BulletId), out int rate))
			{
				session.Server.HitFish(session, message.MainFishId, rate, rate, message.AuxiliaryFish);
			}
		}
	}
}
