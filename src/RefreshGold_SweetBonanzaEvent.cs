/*
 * On "RefreshGold", adds goldNum times GoldHelper.GoldRate to the SweetBonanza main window, unless
 * isFromTable is true or no window exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_SweetBonanzaEvent : AEvent<long,bool>
    {
        public override void Run(long goldNum,bool isFromTable)
        {
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
            }
        }
    }
}
