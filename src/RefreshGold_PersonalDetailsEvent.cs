/*
 * On RefreshGold, updates the details window's gold from the cached UserInfo, ignoring the event
 * arguments; it does nothing when that window is absent.
 */
using ETModel;

namespace ETHotfix
{
	[Event(EventIdType.RefreshGold)]
	public class RefreshGold_PersonalDetailsEvent : AEvent<long,bool>
	{
		public override void Run(long goldNum, bool isFromTable)
		{
			Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.RefreshGold(UserInfoComponent.Instance.UserInfo);
		}
	}
}
