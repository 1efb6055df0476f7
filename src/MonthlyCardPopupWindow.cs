/*
 * Monthly card offer popup, shown outside a game scene to a player who is not new and owns neither
 * the normal nor the super card, when MonthlyCardHelper allows.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("MonthlyCard")]
    public class MonthlyCardPopupWindow : ActivePopupWindowBase
    {
        //步骤-8 弹出月卡
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene
                && !UserInfoComponent.Instance.GetIsNewPlayer()
                && !UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card)
                && !UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card)
                && MonthlyCardHelper.GetIsShowMonthlyCard())
            {
                //游戏内不弹
                Game.Scene.GetComponent<FUIMonthlyCardComponent>()?.ActivePopupWindow(true);
                return this;
            }
            return Next;
        }
    }
}
