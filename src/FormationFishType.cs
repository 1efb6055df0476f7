namespace ETHotfix
{
	/// <summary>
	/// The fish ids of the special fish and bosses HandleFishComponent gives their own death: the
	/// golden drum and golden whale are 18 and 19 (the "boss" ids HandleFishComponent sends to its
	/// switch, and the kill lists' HugeFishComponent at 18), the others from 43; the ids between are
	/// the whirlwind (20 to 31) and lightning (32 to 40) fish.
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
		GoldenWealthFish,
		GoldenPeacockBoss,
		GoldenPheonixBoss,
		InvasionSSSBoss,
		XiFangLongBoss,
		FireDragonBoss,
		LightningDragonBoss,
		FireLionBoss,
		TortoiseBoss,
		BaWangLongBoss,
		LionDanceBossCome,
		GhostShipBoss,
	}
}
