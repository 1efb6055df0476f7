/*
 * GuaGuaKa starts at 1, so Jindan is 2 and no member is 0.
 */
namespace ETHotfix
{
	public enum ESmallGameItemType
	{
		GuaGuaKa = 1,
		Jindan,
	}
}
