/*
 * Single is pinned at 0, so Double follows implicitly as 1.
 */
namespace ETHotfix
{
	public enum EBgImageControl
	{
		Single = 0,
		Double,
	}
}
