/*
 * hide is 0, then left, right, leftRedPacker and rightRedPacker take 1 to 4 in order.
 */
namespace ETHotfix
{
	public enum EChatType
	{
		hide = 0,
		left,
		right,
		leftRedPacker,
		rightRedPacker,
	}
}
