/*
 * Hide and Show carry explicit values 0 and 1.
 */
namespace ETHotfix
{
	public enum EHistoryControl
	{
		Hide = 0,
		Show = 1,
	}
}
