/*
 * Three display modes numbered 0 to 2, with Show_noPwd first.
 */
namespace ETHotfix
{
	public enum ESecondSureControl
	{
		Show_noPwd = 0,
		Show_Pwd,
		Show
	}
}
