/*
 * For "RefreshGold" events not raised from a table, multiplies the amount by GoldHelper.GoldRate
 * and adds it to the Zeus main view's gold.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefreshGold")]
    public class RefreshGold_ZeusEvent : AEvent<long, bool>
	{
		public override void Run(long goldNum,bool isFromTable)
		{
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
            }
		}
	}
}
