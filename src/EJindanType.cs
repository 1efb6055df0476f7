/*
 * Two states, crack as 0 and select as 1, numbered implicitly.
 */
namespace ETHotfix
{
	public enum EJindanType
	{
		crack = 0,
		select,
	}
}
