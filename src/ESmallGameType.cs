namespace ETHotfix
{
	/// <summary>
	/// M_LittleGameMsg.Type, numbered as ESmallGameItemType.
	/// </summary>
	public enum ESmallGameType
	{
		ScratchCard = ESmallGameItemType.GuaGuaKa,
		Jindan = ESmallGameItemType.Jindan,
	}
}
