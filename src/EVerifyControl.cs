/*
 * Normal is 0 and CountDown is 1, numbered in declaration order.
 */
namespace ETHotfix
{
	public enum EVerifyControl
	{
		Normal,
		CountDown,
	}
}
