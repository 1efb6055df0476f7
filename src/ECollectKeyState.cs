/*
 * None is -1, so HaveGet, CantGet and CanGet take 0, 1 and 2.
 */
namespace ETHotfix
{
	public enum ECollectKeyState
	{
		None = -1,
		HaveGet,
		CantGet,
		CanGet,
	}
}
