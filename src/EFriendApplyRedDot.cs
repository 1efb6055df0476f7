/*
 * Two states, Hide as 0 and Show as 1, numbered in declaration order.
 */
namespace ETHotfix
{
	public enum EFriendApplyRedDot
	{
		Hide,
		Show,
	}
}
