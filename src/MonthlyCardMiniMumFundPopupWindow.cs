/*
 * Minimum fund popup, shown only outside a game scene.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("MonthlyCardMiniMumFund")]
    public class MonthlyCardMiniMumFundPopupWindow : ActivePopupWindowBase
    {
        //步骤-6 弹出月卡最低限度
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
            {
                // When the fund can be collected, the popup shows once, guarded by
                // MonthlyCardMiniMunFundHavePopup. Otherwise the purchase-offer branch is not
                // tried.
                if (UserInfoComponent.Instance.UserInfo.IsCanGetMinimumFund)
                {
                    if (!UserInfoComponent.Instance.MonthlyCardMiniMunFundHavePopup)
                    {
                        UserInfoComponent.Instance.MonthlyCardMiniMunFundHavePopup = true;
                        Game.Scene.GetComponent<FUIMonthlyCardMiniMumFundComponent>().ActivePopupWindow(true);
                        return this;
                    }
                }
                else if (!UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card)
                                            && UserInfoComponent.Instance.UserInfo.NGold < 500000000L
                                            && VIPHelper.GetVipLv() > 1
                                            && MonthlyCardHelper.GetIsShowMonthlyCardMiniFunc())
                {
                    Game.Scene.GetComponent<FUIMonthlyCardMiniMumFundComponent>().ActivePopupWindow(true);
                    return this;
                }
            }
            return Next;
        }
    }
}
