/*
 * Item states with explicit values: Hide is 0, Show is 1 and Crown is 2.
 */
namespace ETHotfix
{
	public enum EHistoryItemState
	{
		Hide = 0,
		Show = 1,
		Crown = 2,
	}
}
