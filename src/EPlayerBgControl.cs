/*
 * Other is 0 and Self is 1, both set explicitly.
 */
namespace ETHotfix
{
	public enum EPlayerBgControl
	{
		Other = 0,
		Self = 1,
	}
}
