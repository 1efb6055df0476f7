/*
 * Two online states, OnLine as 0 and OutLine as 1.
 */
namespace ETHotfix
{
	public enum EPlayeOnlineState
	{
		OnLine = 0,
		OutLine,
	}
}
