/*
 * Credits gold refreshed outside the table to the slot main component, scaled by
 * GoldHelper.GoldRate; updates flagged as from the table are ignored.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_WL_2Event:AEvent<long,bool>
    {
        public override void Run(long goldNum, bool isFromTable)
        {
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIWL_2MainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
            }
        }
    }
}
