/*
 * On RefreshLv, redraws the level text and progress bar of the personal details window, if that
 * window exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event(EventIdType.RefreshLv)]
	public class RefreshLv_PersonalDetailsEvent : AEvent<UserInfo>
	{
		public override void Run(UserInfo info)
		{
			Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.RefreshLv();
		}
	}
}
