/*
 * Hides the ranking window on the "HideView_Rank" event, if it exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event("HideView_Rank")]
	public class HideView_RankEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIRankComponent>()?.Hide();
		}
	}
}
