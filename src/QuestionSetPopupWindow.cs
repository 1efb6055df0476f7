/*
 * Security question popup. It shows once per set of the WhetherPopupQuestionSet flag to a player
 * who is not new, outside a game scene, who has a password but no account verification info.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("QuestionSet")]
    public class QuestionSetPopupWindow : ActivePopupWindowBase
    {
        //步骤-14 弹出安全中心
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene
                && !UserInfoComponent.Instance.GetIsNewPlayer()
                && !UserInfoComponent.Instance.WhetherPopupQuestionSet
                && UserInfoComponent.Instance.UserInfo.IsHavePassword
                && (!UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet)
                )
            {
                //true启动 false游戏场景启动
                UserInfoComponent.Instance.WhetherPopupQuestionSet = true;
                Game.Scene.GetComponent<FUIQuestionSetComponent>().ActivePopupWindow(true);
                return this;

            }
            return Next;
        }
    }
}
