/*
 * Two list states, hide as 0 and show as 1, numbered implicitly in declaration order.
 */
namespace ETHotfix
{
	public enum EAccountListControl
	{
		hide,
		show,
	}
}
