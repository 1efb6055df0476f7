/*
 * Text_Message is 0 and GiveGift_Message is 1, both set explicitly.
 */
namespace ETHotfix
{
	public enum EPrivateMessageType
	{
		Text_Message = 0,
		GiveGift_Message = 1,
	}
}
