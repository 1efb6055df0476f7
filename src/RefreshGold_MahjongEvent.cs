/*
 * Adds refreshed gold to the main component, scaled by GoldHelper.GoldRate. Updates flagged as
 * coming from the table are ignored.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 刷新Gold
    /// </summary>
    [Event("RefreshGold")]
    public class RefreshGold_MahjongEvent : AEvent<long, bool>
    {
        public override void Run(long goldNum, bool isFromTable)
        {
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIMahjong_MainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
            }
        }
    }
}
