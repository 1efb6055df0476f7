/*
 * Text_Message is 0 and RedPacker_Message is 1, both set explicitly.
 */
namespace ETHotfix
{
	public enum EPubilcMessageType
	{
		Text_Message = 0,
		RedPacker_Message = 1,
	}
}
