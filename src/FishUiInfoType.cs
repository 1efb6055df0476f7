namespace ETHotfix
{
	/// <summary>
	/// A death result with no main fish (M2C_FishDie.FishType): the electromagnetic cannon's shot.
	/// </summary>
	public enum FishUiInfoType
	{
		Electromagnetic = 10,
	}
}
