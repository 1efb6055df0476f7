/*
 * Handles the "ShowView_BindAward" event by showing the bind-Facebook window.
 */
using ETModel;

namespace ETHotfix
{
	[Event("ShowView_BindAward")]
	public class ShowView_BindAwardEvent: AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIBindFaceBookComponent>().Show();
		}
	}
}
