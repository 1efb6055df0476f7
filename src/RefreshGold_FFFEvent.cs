/*
 * On RefreshGold, adds goldNum times GoldHelper.GoldRate to the FFF main view through AddGold;
 * updates flagged isFromTable are ignored, as is the event when no main view exists.
 */
using ETModel;
namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_FFFEvent : AEvent<long, bool>
    {
        public override void Run(long goldNum, bool isFromTable)
        {
            if (!isFromTable)
            {
                FUIFFFMainComponent fUIBocaiMainComponent = Game.Scene.GetComponent<FUIFFFMainComponent>();
                if (fUIBocaiMainComponent != null)
                {
                    fUIBocaiMainComponent.AddGold(goldNum * GoldHelper.GoldRate);
                }
            }

        }
    }
}
