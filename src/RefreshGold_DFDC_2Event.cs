/*
 * On RefreshGold, adds goldNum scaled by GoldHelper.GoldRate to the main UI, but only when
 * isFromTable is false.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_DFDC_2Event : AEvent<long , bool>
    {
        public override void Run(long goldNum, bool isFromTable)
        {
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIDFDC_2MainComponent>()?.AddGold(goldNum *GoldHelper.GoldRate);
            }
        }
    }
}
