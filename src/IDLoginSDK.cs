/*
 * Logs in with the saved LoginSaveInfo as it stands; InitSDK and Logout do nothing.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [LoginSdk(LoginSdkType.IDLOGIN)]
    public class IDLoginSDK : ISdk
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
