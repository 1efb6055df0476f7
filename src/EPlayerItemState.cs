/*
 * Four player item states numbered 0 to 3, with Normal first.
 */
namespace ETHotfix
{
	public enum EPlayerItemState
	{
		Normal = 0,
		Wait,
		KeepPos,
		KeepPosMy,
	}
}
