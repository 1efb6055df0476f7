/*
 * Handles the "ShowView_BindPhone" event by showing the bind-phone window.
 */
using ETModel;

namespace ETHotfix
{
	[Event("ShowView_BindPhone")]
	public class ShowView_BindPhoneEvent: AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIBindPhoneComponent>().Show();
		}
	}
}
