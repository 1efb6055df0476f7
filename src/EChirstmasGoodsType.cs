/*
 * None is 0, and the four goods use 1001 to 1004, the same numbers as EGoodType's EActivity1001 to
 * EActivity1004.
 */
namespace ETHotfix
{
	public enum EChirstmasGoodsType
	{
		None = 0,
		WaZi = 1001,
		Tang = 1002,
		LingDang = 1003,
		JiangBing = 1004,
	}
}
