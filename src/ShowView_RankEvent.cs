/*
 * Opens the ranking window on the "ShowView_Rank" event.
 */
using ETModel;

namespace ETHotfix
{
	[Event("ShowView_Rank")]
	public class ShowView_RankEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIRankComponent>().Show();
		}
	}
}
