/*
 * Only two values exist: OncePass aliases OpenOnceVerify (1), and AllVerify aliases
 * CloseOnceVerify (0).
 */
namespace ETHotfix
{
	public enum EPayCodeVerifyState
	{
		CloseOnceVerify = 0,
		OpenOnceVerify,
		OncePass = OpenOnceVerify,
		AllVerify = CloseOnceVerify,
	}
}
