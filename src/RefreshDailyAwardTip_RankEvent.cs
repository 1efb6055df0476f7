/*
 * Refreshes the rank window's free-gold button and red dot when the rank daily-award tip changes.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefreshDailyAwardTip")]
	public class RefreshDailyAwardTip_RankEvent : AEvent<EDailyAward_Type>
	{
		public override void Run(EDailyAward_Type type)
		{
			if (type == EDailyAward_Type.Rank)
			{
				Game.Scene.GetComponent<FUIRankComponent>()?.SetDailyAwardTipState();
			}
		}
	}
}
