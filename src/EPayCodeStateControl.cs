/*
 * Five pay-code states numbered 0 to 4, with NoPwd first.
 */
namespace ETHotfix
{
	public enum EPayCodeStateControl
	{
		NoPwd = 0,
		SetPassword,
		PassWordManager,
		ChangePassword,
		CancelPassword
	}
}
