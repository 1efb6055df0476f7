/*
 * When the RefreshAnonymPlayerRankState event fires outside a game entity scene, passes the
 * player's changed state to the ranking and golden wealth lists of the activity window, if that
 * window exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event(EventIdTypeConstHotfix.RefreshAnonymPlayerRankState)]
	public class RefreshAnonymPlayerRankState_ActivityEvent: AEvent<M_Role_Base_Info>
	{
		public override void Run(M_Role_Base_Info info)
		{
			if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
			{
				Game.Scene.GetComponent<FUIActivityComponent>()?.RankComponent.RefreshRankList(info);
                Game.Scene.GetComponent<FUIActivityComponent>()?.GoldenWealthComponent.RefreshRankList(info, true);
            }
		}
	}
}
