/*
 * Logs in by phone with the saved LoginSaveInfo as it stands; InitSDK and Logout do nothing.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 手机登录
    /// </summary>
    [LoginSdk(LoginSdkType.MOBILE)]
    public class MobilePhoneSDK : ISdk
    {
        public void InitSDK()
        {
        }

        public void Login()
        {
            LoginHelper.OnLoginAsync(Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo, false).Coroutine();
        }

        public void Logout()
        {
        }
    }
}
