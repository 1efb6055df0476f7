/*
 * Card types are numbered 1 to 3 from Normal_Card, and no member is 0.
 */
namespace ETHotfix
{
	public enum EMonthltCardType
	{
		Normal_Card = 1,
		Super_Card,
		Week_Card,
	}
}
