/*
 * On RefreshSignature, refills the personal details window from the given UserInfo, if that window
 * exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event(EventIdType.RefreshSignature)]
	public class RefreshSignature_PersonalDetailsEvent : AEvent<UserInfo>
	{
		public override void Run(UserInfo info)
		{
			Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.SetUserInfo(info);
		}
	}
}
