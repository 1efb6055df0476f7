/*
 * Two login kinds, Phone as 0 and ID as 1, numbered implicitly from zero.
 */
namespace ETHotfix
{
	public enum EAccountLoginType
	{
		Phone,
		ID,
	}
}
