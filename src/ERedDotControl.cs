/*
 * Hide is 0 and Show is 1, numbered in declaration order.
 */
namespace ETHotfix
{
	public enum ERedDotControl
	{
		Hide,
		Show,
	}
}
