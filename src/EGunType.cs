namespace ETHotfix
{
	/// <summary>
	/// What a fish's death gives (M2C_FishDie.FishType): the plain death, a scratch card, the lucky
	/// points of several fish, the king fish's kill, the fire phoenix's attack, or the rainbow
	/// phoenix's feather (M2C_FishDie.Yumao: a type HandleFishComponent does not name, read for fish 21).
	/// </summary>
	public enum EGunType
	{
		Gun_500 = 0,
		GuaGuaKa,
		Gun_Points2,
		Zhenjinxianfa,
		FirePhoenix,
		Yumao,
	}
}
