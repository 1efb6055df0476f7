/*
 * On the RefreshVip event, asks the details window to redraw its VIP part; nothing happens when
 * the window is not in the scene, and the UserInfo argument goes unused.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[Event("RefreshVip")]
	public class RefreshVip_PersonlDetailsEvent : AEvent<UserInfo>
	{
		public override void Run(UserInfo info)
		{
			Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.RefreshVip();
		}
	}
}
