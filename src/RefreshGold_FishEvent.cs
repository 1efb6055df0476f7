/*
 * Adds goldNum times GoldHelper.GoldRate to the local player's score, unless the change came from
 * the table.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefreshGold")]
	public class RefreshGold_FishEvent : AEvent<long, bool>
	{
		public override void Run(long goldNum, bool isFromTable)
		{
			if (!isFromTable)
			{
				Player selfPlayer = Game.Scene.GetComponent<PlayerComponent>()?.Self;
				selfPlayer?.AddScore(goldNum * GoldHelper.GoldRate);
			}
		}
	}
}
