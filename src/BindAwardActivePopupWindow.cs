/*
 * Binding reward popup, shown only outside a game scene.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("BindAward")]
    public class BindAwardActivePopupWindow : ActivePopupWindowBase
    {
        //步骤-20 弹出绑定抽水
        public override ActivePopupWindowBase RequestWindow()
        {
            // When BindState is 1, only the unclaimed bind gift and level check can show the
            // popup. If those fail, the other branch is not tried, and Next is returned.
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
            {
                //绑定状态 启动游戏
                if (UserInfoComponent.Instance.BindState == 1)
                {
                    // Shows the popup and returns this, so the chain waits for this one.
                    if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.Bind) &&
                    LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.NewPlayer))
                    {
                        Game.Scene.GetComponent<FUIBindFaceBookComponent>()?.ActivePopupWindow(true);
                        return this;
                    }
                }
                else  if (!UserInfoComponent.Instance.GetIsNewPlayer()
                    && VIPHelper.GetVipLv() == 0
                    && PersonalDetailsHelper.GetIsShowBindAward())
                {
                    //非新手玩家，vip等级为0，领取过或可以领取过绑定奖励
                    Game.Scene.GetComponent<FUIBindFaceBookComponent>()?.ActivePopupWindow(true);
                    return this;
                }
            }
            return Next;
        }
    }
}
