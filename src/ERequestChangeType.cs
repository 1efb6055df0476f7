/*
 * Values start at 1, so CloseOnceVerify is 3 and no member is 0.
 */
namespace ETHotfix
{
	public enum ERequestChangeType
	{
		ClosePassWord = 1,
		OpenOnceVerify,
		CloseOnceVerify,
	}
}
