/*
 * Daily sign-in popup for a player who is not new and has not signed in. It opens the welfare
 * window on its SignIn page.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("SevenSignIn")]
    public class SignInActivePopupWindow : ActivePopupWindowBase
    {
        //步骤-9 弹出每日签到
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!UserInfoComponent.Instance.GetIsNewPlayer() 
                && !UserInfoComponent.Instance.UserInfo.IsSignIn)
            {
                //true启动 false游戏场景启动
                FUIWealComponent fUIWealComponent = Game.Scene.GetComponent<FUIWealComponent>();
                if (fUIWealComponent != null)
                {
                    Game.Scene.GetComponent<FUIWealComponent>()?.ShowView(EWeal_View.SignIn);
                    // The popup is activated with false here, while the other links pass true.
                    fUIWealComponent.ActivePopupWindow(false);
                }
                // Returns itself whether or not the welfare component was found.
                return this;
            }
            return Next;
        }
    }
}
