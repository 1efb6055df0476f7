/*
 * Two states, noMax as 0 and haveMax as 1, numbered implicitly.
 */
namespace ETHotfix
{
	public enum EMaxControl
	{
		noMax = 0,
		haveMax,
	}
}
