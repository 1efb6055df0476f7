using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// On "Mmjl_ShowHistory", shows the history view; the view is expected to exist.
	/// </summary>
	[Event("Mmjl_ShowHistory")]
	public class RunOver_ShowHistoryView : AEvent
	{
		public override void Run()
		{
            Game.Scene.GetComponent<FUIMmjlHistoryViewComponent>().Show();
        }
	}
}
