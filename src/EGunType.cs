namespace ETHotfix
{
	/// <summary>
	/// What a fish's death gives (M2C_FishDie.FishType): the plain death, a scratch card, the lucky
	/// points of several fish, the king fish's kill, or the fire phoenix's attack.
	/// </summary>
	public enum EGunType
	{
		Gun_500 = 0,
		GuaGuaKa,
		Gun_Points2,
		Zhenjinxianfa,
		FirePhoenix,
	}
}
