/*
 * Adds refreshed gold, scaled by GoldRate, to the WL main display only when the refresh did not
 * come from the table.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_WLEvent:AEvent<long,bool>
    {
        public override void Run(long goldNum,bool isFromTable)
        {
            if (!isFromTable)
            {
               Game.Scene.GetComponent<FUIWLMainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate); 
            }
        }
    }
}
