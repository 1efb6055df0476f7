/*
 * hide is 0, then left, right, leftGiveGift and rightGiveGift take 1 to 4.
 */
namespace ETHotfix
{
	public enum EPrivateChatType
	{
		hide = 0,
		left,
		right,
		leftGiveGift,
		rightGiveGift,
	}
}
