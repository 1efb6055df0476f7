/*
 * Two states, hide as 0 and show as 1, numbered in declaration order.
 */
namespace ETHotfix
{
	public enum EGiveGiftControl
	{
		hide,
		show,
	}
}
