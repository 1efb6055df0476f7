// Stand-in for the game server: a bullet hits a fish. The fish dies and pays the bullet's rate times
// its own; the player and the others at the table are told (M2C_FishDie). A bullet not fired (or
// spent) or a fish not alive (already dead) gives nothing.
using ETHotfix;

namespace Server
{
	public class C2M_HitFishHandler : Handler<C2M_HitFish>
	{
		protected override void Run(ServerSession session, C2M_HitFish message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			FishTable table = session.Server.FishTableOf(player);
			if (!table.Bullets.Remove((player.Info.NPlayerId, message.BulletId), out int rate)
					|| !table.Fish.Remove(message.MainFishId, out (int ConfigId, int Rate) fish))
			{
				return;
			}
			long gold = (long) rate * fish.Rate;
			session.Server.PayWin(player, rate, gold);
			M2C_FishDie die = new M2C_FishDie
			{
				BulletId = message.BulletId, MainFishId = message.MainFishId, FishType = (int) EGunType.Gun_500,
				PlayerId = player.Info.NPlayerId, SumGold = gold, Pb1B1 = rate,
			};
			die.Fishes.Add(new M_FishDieGold { Id = message.MainFishId, Gold = gold });
			session.Send(die);
			foreach (ServerSession other in session.Server.OthersAtTable(player))
			{
				other.Send(die);
			}
		}
	}
}
