/*
 * On VipUp, refreshes the local player's info from UserInfoComponent.
 */
using ETModel;

namespace ETHotfix
{
	[Event("VipUp")]
	public class RefreshVip_FishEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<PlayerComponent>()?.Self.UpdateSelfInfo(UserInfoComponent.Instance.UserInfo);
		}
	}
}
