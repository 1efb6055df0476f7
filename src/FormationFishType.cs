namespace ETHotfix
{
	/// <summary>
	/// The fish ids of the special fish and bosses HandleFishComponent gives their own death; the
	/// ids below them are the plain (under 18), whirlwind (20 to 31) and lightning (32 to 40) fish.
	/// Where the code names a fish by a number, the id is that number: the lock screen's golden
	/// phoenix 19 and the kill lists' golden peacock 20, the SSS beast 50 (its pillars and kill-all list), the ghost ship 70 and the
	/// golden wealth fish 1000 (its swim's turn, the fish tide's bosses).
	/// </summary>
	public enum FormationFishType : long
	{
		GoldenDrum = 41,
		GoldenWhale,
		BombCrab,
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
