/*
 * Passes a player's changed state to the rank window so its lists update, except while inside a
 * game scene.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefreshAnonymPlayerRankState")]
	public class RefreshAnonymPlayerRankState_RankEvent : AEvent<M_Role_Base_Info>
	{
		public override void Run(M_Role_Base_Info info)
		{
			if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
			{
				Game.Scene.GetComponent<FUIRankComponent>()?.RefreshRankList(info);
			}
		}
	}
}
