namespace ETHotfix
{
	/// <summary>
	/// The fish ids of the special fish and bosses HandleFishComponent gives their own death. Where the
	/// code names a fish by a number, the id is that number: the golden drum and golden whale 18 and 19
	/// (the "boss" ids HandleFishComponent sends to its switch, and the kill lists' HugeFishComponent at
	/// 18), the lock screen's golden phoenix 19 and the kill lists' golden peacock 20 (other games), the
	/// SSS beast 50 (its pillars and kill-all list), the ghost ship 70 and the golden wealth fish 1000
	/// (its swim's turn, the fish tide's bosses); Hw's others from 43. The ids between are Hw's
	/// whirlwind (20 to 31) and lightning (32 to 40) fish.
	/// </summary>
	public enum FormationFishType : long
	{
		GoldenDrum = 18,
		GoldenWhale,
		BombCrab = 43,
		BlackPearl,
		BroachCannon,
		ElectromagneticFish,
		VampireBatFish,
		FirePhoenixFish,
		ZombieFish,
		BullFish,
		BeautyPeopleFish,
		GoldenWealthFish = 1000,
		GoldenPeacockBoss = 20,
		GoldenPheonixBoss = 19,
		InvasionSSSBoss = 50,
		XiFangLongBoss = 56,
		FireDragonBoss,
		LightningDragonBoss,
		FireLionBoss,
		TortoiseBoss,
		BaWangLongBoss,
		LionDanceBossCome,
		GhostShipBoss = 70,
	}
}
