/*
 * Three states run from NoGet at 0 to HaveGone at 2.
 */
namespace ETHotfix
{
	public enum ERedPackerState
	{
		NoGet = 0,
		HaveGet,
		HaveGone,
	}
}
