// Stand-in for the game server: Fish_Hw's special cannons. The broach crab (BroachCannonFishComonent)
// and the electromagnetic fish (DianCiFishComponent) give their killer a cannon; the client shows a
// wheel with the death's SumGold and pays the seat what the wheel holds once the cannon's shot has
// played. The broach's death names the strikes its shot makes (Dragon.NormalFishes[0].Fishes: plain
// fish kinds drawn from the Hw table, each paid the shot's rate times its own, in the death's
// SumGold). The electromagnetic cannon's shot is a hit with no bullet (C2M_HitFish BulletId 0) naming
// the fish it touched (AuxiliaryFish): they die and are paid at the rate of the shot that won the
// cannon, told as one death with no main fish (FishType 10, Fishes) whose SumGold the wheel is reset
// to: the fish's own gold with theirs. Either cannon's firing is shown to the others at the table
// (C2M_Fire_PangXieHandler). A cannon is held from its fish's death until fired: the client keeps one
// cannon and wheel of a kind, so while one is held a hit on either fish leaves it swimming (the bullet
// spent). A cannon held as the player sits down again is gone with the table it was won at. The range
// cannon: C2M_Fish_Dargon_HitFishHandler.
using System.Collections.Generic;
using ETHotfix;

namespace Server
{
	public sealed partial class GameServer
	{
		/// <summary>The least and most strikes a broach shot makes.</summary>
		public const int BroachStrikesLeast = 3, BroachStrikesMost = 6;

		/// <summary>
		/// The cannons held unfired, by player: its kind (the fish's config id), the fish that gave it, the rate of the shot
		/// that killed the fish and the gold its wheel holds.
		/// </summary>
		private readonly Dictionary<long, (int Kind, long FishId, int Rate, long Gold)> specialCannons = new Dictionary<long, (int, long, int, long)>();

		private static bool GivesCannon(int configId)
		{
			return configId == (int) FormationFishType.BroachCannon || configId == (int) FormationFishType.ElectromagneticFish;
		}

		/// <summary>Whether a hit of the player's on the fish leaves it swimming: a cannon's fish while the player holds a cannon.</summary>
		private bool HoldsCannonFor(LobbyPlayer player, int configId)
		{
			return GivesCannon(configId) && this.specialCannons.ContainsKey(player.Info.NPlayerId);
		}

		/// <summary>A Hw fish that gives a cannon: the broach crab's death gets its strikes and their gold; the cannon is held until fired.</summary>
		private void GiveSpecialCannon(LobbyPlayer player, long fishId, int configId, int rate, M2C_FishDie die)
		{
			if (GameOfRoom(player.RoomId) != (int) EServerGameId.Fish_Hw || !GivesCannon(configId))
			{
				return;
			}
			if (configId == (int) FormationFishType.BroachCannon)
			{
				List<Dictionary<string, long>> plain = FishRows("FishHwConfig.txt").FindAll(row => row["Id"] < 14);
				M_Dragon_Fish strikes = new M_Dragon_Fish();
				for (int i = this.Random.Next(BroachStrikesLeast, BroachStrikesMost + 1); i > 0; i--)
				{
					Dictionary<string, long> kind = plain[this.Random.Next(plain.Count)];
					strikes.Fishes.Add((int) kind["Id"]);
					die.SumGold += kind["rate"] * rate;
				}
				die.Dragon = new M_Dragon_Die();
				die.Dragon.NormalFishes.Add(strikes);
			}
			this.specialCannons[player.Info.NPlayerId] = (configId, fishId, rate, die.SumGold);
			this.Say($"{player.Info.NPlayerId}: cannon of fish {configId} won at rate {rate}, {die.SumGold} gold on its wheel");
		}

		/// <summary>A Hw special cannon fired (C2M_Fire_PangXie, from the fish that gave it): the broach's is settled then.</summary>
		public void SpecialCannonFired(LobbyPlayer player, long fishId)
		{
			if (this.specialCannons.TryGetValue(player.Info.NPlayerId, out (int Kind, long FishId, int Rate, long Gold) held)
					&& held.Kind == (int) FormationFishType.BroachCannon && held.FishId == fishId)
			{
				this.specialCannons.Remove(player.Info.NPlayerId);
			}
		}

		/// <summary>The player sits down at a table: the cannons it held are gone, and the pearl's effect its screen played.</summary>
		public void DropSpecialCannons(LobbyPlayer player)
		{
			this.specialCannons.Remove(player.Info.NPlayerId);
			this.pearls.Remove(player.Info.NPlayerId);
		}

		/// <summary>
		/// A hit with no bullet (C2M_HitFish BulletId 0): a special cannon's shot, taken by the cannon the player holds,
		/// or the fire-bird attack the player was offered (FishTableEvents.cs), each kind in its own method; with neither
		/// it gives nothing.
		/// </summary>
		public void SpecialShot(ServerSession session, C2M_HitFish shot)
		{
			if (!this.DianCiShot(session, shot) && !this.FireBirdHit(session, shot))
			{
				this.Say($"{session.Name} C2M_HitFish without a bullet: no special cannon held");
			}
		}

		/// <summary>The electromagnetic cannon's shot: the fish it touched die, paid at the cannon's rate.</summary>
		private bool DianCiShot(ServerSession session, C2M_HitFish shot)
		{
			LobbyPlayer player = this.PlayerOf(session);
			if (!this.specialCannons.TryGetValue(player.Info.NPlayerId, out (int Kind, long FishId, int Rate, long Gold) cannon)
					|| cannon.Kind != (int) FormationFishType.ElectromagneticFish)
			{
				return false;
			}
			this.specialCannons.Remove(player.Info.NPlayerId);
			FishTable table = this.FishTableOf(player);
			M2C_FishDie die = new M2C_FishDie
			{
				FishType = (int) FishUiInfoType.Electromagnetic, PlayerId = player.Info.NPlayerId, SumGold = cannon.Gold, Pb1B1 = cannon.Rate,
			};
			foreach (long id in shot.AuxiliaryFish)
			{
				if (table.Fish.Remove(id, out (int ConfigId, int Rate, int ArrayType) fish))
				{
					long gold = (long) cannon.Rate * fish.Rate;
					die.Fishes.Add(new M_FishDieGold { Id = id, Gold = gold });
					die.SumGold += gold;
					++table.Kills;
				}
			}
			this.PayWin(player, cannon.Rate, die.SumGold - cannon.Gold);
			this.Say($"{player.Info.NPlayerId}: electromagnetic shot, {die.Fishes.Count} of {shot.AuxiliaryFish.Count} fish killed, {die.SumGold} gold on its wheel");
			session.Send(die);
			this.SendToOthersAtTable(player, die);
			return true;
		}
	}
}
