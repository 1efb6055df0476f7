/*
 * On RefreshIcon, refills the personal details window from the given UserInfo, if that window
 * exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event(EventIdType.RefreshIcon)]
	public class RefreshIcon_PersonalDetailsEvent : AEvent<UserInfo>
	{
		public override void Run(UserInfo info)
		{
			Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.SetUserInfo(info);
		}
	}
}
