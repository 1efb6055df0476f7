/*
 * Relief gold popup, shown outside a game scene when relief uses remain and gold is below the
 * limit for the current VIP level.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("ReliefGold")]
    public class ReliefGoldActivePopupWindow : ActivePopupWindowBase
    {
        //步骤-21 弹出破产补助
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene
                && UserInfoComponent.Instance.UserInfo.JjjRemainedNum > 0
                && UserInfoComponent.Instance.UserInfo.NGold < VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).reliefGoldLimit)
            {
                //true启动 false游戏场景启动
                Game.Scene.GetComponent<FUIReliefGoldComponent>().ActivePopupWindow(true);
                return this;

            }
            return Next;
        }
    }
}
