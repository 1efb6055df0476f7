/*
 * Two states, cant at 0 and can at 1, ordered like false and true.
 */
namespace ETHotfix
{
	public enum ECountryTouch
	{
		cant = 0,
		can,
	}
}
