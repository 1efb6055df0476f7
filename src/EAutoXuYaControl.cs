/*
 * Two states, Close as 0 and Open as 1, numbered in declaration order.
 */
namespace ETHotfix
{
	public enum EAutoXuYaControl
	{
		Close,
		Open,
	}
}
