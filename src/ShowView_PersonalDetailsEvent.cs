/*
 * On the ShowView_PersonalDetails event, shows the details window. Unlike the refresh events there
 * is no null check, so the window must already be in the scene.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[Event("ShowView_PersonalDetails")]
	public class ShowView_PersonalDetailsEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIPersonalDetailsComponent>().Show();
		}
	}
}
