/*
 * Adapts Sign in with Apple to the login SDK interface. InitSDK must run before Login, since it
 * lazily creates the one host GameObject with the SignInWithApple component. A successful callback
 * turns the Apple user id into an account and runs the shared login.
 */
using ETModel;
using UnityEngine.SignInWithApple;

namespace ETHotfix
{
    [LoginSdk((int) LoginMode.AppleID)]
    public class AppleLoginSDK : ISdk
    {
        private SignInWithApple apple;

        public void InitSDK()
        {
            if (apple == null)
            {
                apple = new UnityEngine.GameObject("SignInWithApple").AddComponent<SignInWithApple>();
            }
        }

        public void Login()
        {
            apple.Login(LoginCallBack);
        }

        private void LoginCallBack(SignInWithApple.CallbackArgs args)
        {
            // Only result 1 continues; any other result ends the attempt silently. The account is
            // 'apple_' plus the user id, written into the shared LoginSaveInfo.
            if (args.result == 1)
            {
                LoginSaveInfo saveInfo = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
                saveInfo.account = "apple_" + args.userInfo.userId;
                LoginHelper.OnLoginAsync(saveInfo).Coroutine();
            }
        }

        public void Logout()
        {
           
        }
    }
}
