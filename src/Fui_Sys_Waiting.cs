/*
 * Maps event names to the waiting overlay: ShowWaiting calls ShowView, ShowWaitingDefault calls
 * Show, and HideWaiting calls Hide. Each does nothing when the component is absent.
 */
namespace ETHotfix
{
	[Event("ShowWaiting")]
	public class ShowWaitingEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIWaitingComponent>()?.ShowView();
		}
	}

	[Event("ShowWaitingDefault")]
	public class ShowWaitDefaultEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIWaitingComponent>()?.Show();
		}
	}

	[Event("HideWaiting")]
	public class HideWaitingEevent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIWaitingComponent>()?.Hide();
		}
	}
}
