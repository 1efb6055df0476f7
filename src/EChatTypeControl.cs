/*
 * Four chat channels numbered 0 to 3: world, private, room and friend.
 */
namespace ETHotfix
{
	public enum EChatTypeControl
	{
		worldChat = 0,
		privateChat,
		roomChat,
		friendChat
	}
}
