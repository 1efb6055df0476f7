/*
 * On the RefreshWhatsApp event, redraws the whole details window from cached UserInfo rather than
 * from the passed string, and does nothing when the window is absent.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[Event("RefreshWhatsApp")]
	public class RefreshWhatsApp_PersonalDetailsEvent : AEvent<string>
	{
		public override void Run(string whatsApp)
		{
			Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.SetUserInfo(UserInfoComponent.Instance.UserInfo);
		}
	}
}
