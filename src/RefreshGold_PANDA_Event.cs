/*
 * Adds refreshed gold to the main panel, scaled by GoldHelper.GoldRate, unless the refresh is
 * flagged as coming from the table.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_PANDA_Event : AEvent<long, bool>
    {

        public override void Run(long goldNum, bool isFromTable)
        {
             
            //上桌筹码在刷新事件中加金额
            if (isFromTable == false)
            {
                Game.Scene.GetComponent<FUIPANDAMainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
            }
        }
    }
}
