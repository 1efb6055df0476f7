/*
 * Explicit values 1 to 3, where GuaGuaKa and Jindan equal ESmallGameItemType's members of the same
 * name.
 */
namespace ETHotfix
{
	public enum ETransmitType
	{
		GuaGuaKa = 1,
		Jindan = 2,
        HuoNiaoGong = 3,
    }
}
