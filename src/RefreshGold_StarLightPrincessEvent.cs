/*
 * On a RefreshGold event that does not come from the table, adds the amount, scaled by the gold
 * rate, to the gold the main game shows.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_StarLightPrincessEvent : AEvent<long, bool>
    {
        public override void Run(long goldNum, bool isFromTable)
        {
            //非同步LoginInfo增加金币
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
            }
        }
    }
}
