/*
 * The values 2, 4 and 8 are distinct bits. Each is 2 raised to the EMonthltCardType value of the
 * same name, so Super_Card 2 gives 4.
 */
namespace ETHotfix
{
	public enum EMonthltCardGetType
	{
		Normal_Card = 2,
		Super_Card = 4,
		Week_Card = 8,
	}
}
