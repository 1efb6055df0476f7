namespace ETHotfix
{
	/// <summary>
	/// M_LittleGameMsg.Type, numbered as ESmallGameItemType.
	/// </summary>
	public enum EMiniGame
	{
		ScratchCard = ESmallGameItemType.GuaGuaKa,
		Jindan = ESmallGameItemType.Jindan,
	}
}
