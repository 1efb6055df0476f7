/*
 * None is 0, and four code purposes take explicit values 1 to 4.
 */
namespace ETHotfix
{
	public enum EVerifyCodeType
	{
		None = 0,
		Register = 1,
		Bind = 2,
		FindPassword = 3,
		payCode = 4,
	}
}
