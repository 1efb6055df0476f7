/*
 * Monthly card daily reward popup, shown only outside a game scene.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("MonthlyCardDailyGold")]
    public class MonthlyCardDailyGoldPopupWindow : ActivePopupWindowBase
    {
        //步骤-7 弹出月卡每日领取
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
            {
                // Card owners see the popup only when the reward can be collected and it has not
                // already popped up. The flag is set before the window opens.
                if (UserInfoComponent.Instance.isHaveBuyMonthCard())
                {
                    if (UserInfoComponent.Instance.IsCanGetMonthlyCardReward() && !UserInfoComponent.Instance.MonthlyCardDailyHavePopup)
                    {
                        UserInfoComponent.Instance.MonthlyCardDailyHavePopup = true;
                        Game.Scene.GetComponent<FUIMonthlyCardDailyGetComponent>().ActivePopupWindow(true);
                        return this;
                    }
                }
                else if (VIPHelper.GetVipLv() > 0 && MonthlyCardHelper.GetIsShowMonthlyCardDailyGet())
                {
                    Game.Scene.GetComponent<FUIMonthlyCardDailyGetComponent>().ActivePopupWindow(true);
                    return this;
                }
            }
            return Next;
        }
    }
}
