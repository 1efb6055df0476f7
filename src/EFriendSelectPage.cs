/*
 * Four friend pages numbered 0 to 3, with Search last.
 */
namespace ETHotfix
{
	public enum EFriendSelectPage
	{
		Friend = 0,
		FriendApply,
		BlackList,
		Search,
	}
}
