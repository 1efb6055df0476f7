namespace ETHotfix
{
	/// <summary>
	/// The fish ids of the special fish and bosses HandleFishComponent gives their own death; the
	/// ids below them are the plain (under 18), whirlwind (20 to 31) and lightning (32 to 40) fish.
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
