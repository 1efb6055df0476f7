/*
 * Five pages numbered 0 to 4, with GiveGift first and Help last.
 */
namespace ETHotfix
{
	public enum EPageControl
	{
		GiveGift = 0,
		GetGift,
		Record,
		PayCode,
		Help
	}
}
