/*
 * show is 0 and hide is 1, the reverse of the other hide/show enums here.
 */
namespace ETHotfix
{
	public enum E_SlotsAutoTimesControl
	{
		show = 0,
		hide,
	}
}
