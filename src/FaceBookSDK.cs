/*
 * Handles Facebook login and account binding, then fetches the profile to update the player's name
 * and icon. InitSDK registers this class's handlers on ETModel.FacebookHelper, and the login and
 * bind calls pass the helper's callbacks. In the editor, or when the web config's TestOrder is 0,
 * both flows skip the real sign-in and use a made-up "facebook_" account instead. A successful
 * bind, or a login where ModifyNameRemainedNum is 2, requests the profile. Its result parses the
 * name and picture and sends both to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using Facebook.Unity.Settings;
using ETModel;

namespace ETHotfix
{
    [LoginSdk(LoginSdkType.FACEBOOK)]
    public class FaceBookSDK : ISdk
    {
        public void InitSDK()
        {
            // Android initializes with the app id from settings the first time and calls
            // ActivateApp on later runs; iOS always calls Init without arguments.
            if (Define.IsAndroid)
            {
                if (!FB.IsInitialized)
                {
                    FB.Init(FacebookSettings.AppId, cookie: true);
                }
                else
                {
                    FB.ActivateApp();
                }
            }
            else if (Define.IsIos)
            {
                FB.Init();
            }

            // These assignments route results from FacebookHelper's callbacks to the private
            // handlers below, so InitSDK must run before any login or bind.
            ETModel.FacebookHelper.LoginResult=HandleLoginResult;
            ETModel.FacebookHelper.BindeResult=HandleBindResult;
            ETModel.FacebookHelper.InfoResult=FacebookInfoResult;
        }

        public void Login()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            //这里先调掉登出接口，防止自动授权
            Logout();
            try
            {
                // Editor or test mode: an account saved by a previous Facebook login is reused;
                // otherwise a random "facebook_<number>" account is made, so switching to this SDK
                // gives a fresh test account.
                if (Define.IsEditorMode||WebConfigComponent.Instance.WebConfig.TestOrder==0)
                {
                    LoginSaveInfo saveInfo = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
                    if (saveInfo.loginSdkType!=(int)LoginSdkType.FACEBOOK)
                    {
                        saveInfo.account = "facebook_" + RandomHelper.RandomNumber(10000, 99999999).ToString();
                    }
                    LoginHelper.OnLoginAsync(saveInfo, true).Coroutine();
                }
                else
                {
                    List<string> permissions = new List<string> { "public_profile" };
                    // Only public_profile is requested; the result arrives through
                    // FacebookHelper.HandleLoginResult.
                    FB.LogInWithReadPermissions(permissions, FacebookHelper.HandleLoginResult);
                }
            }
            catch (Exception ex)
            {
                Log.Error("facebook登录异常:" + ex);
            }
        }

        public static void Bind()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            try
            {
                if (Define.IsEditorMode||WebConfigComponent.Instance.WebConfig.TestOrder==0)
                {
                    // Test bind uses a random id in 0 to 99999999 instead of a real user id.
                    BindFaceBook("facebook_" + RandomHelper.RandomNumber(0, 99999999).ToString()).Coroutine();
                }
                else
                {
                    List<string> permissions = new List<string> { "public_profile" };
                    FB.LogInWithReadPermissions(permissions, FacebookHelper.HandleBindResult);
                }
            }
            catch (Exception ex)
            {
                Log.Error("facebook绑定异常:" + ex);
            }
        }

        public void Logout()
        {
            if (FB.IsInitialized && FB.IsLoggedIn)
            {
                FB.LogOut();
            }
        }

        private static void HandleBindResult(IResult result)
        {
            if (FB.IsLoggedIn)
            {
                AccessToken accessToken = AccessToken.CurrentAccessToken;
                // The bound account id is the platform user id with a "facebook_" prefix, the same
                // form the login flow uses.
                BindFaceBook("facebook_" + accessToken.UserId).Coroutine();
            }
            else
            {
                FUIDialogComponent.Instance.ShowQueueOnlySure(DialogLanguageId.BindFaceBookFail, null);
                Game.EventSystem.Run("HideWaiting");
            }
        }

        private static async ETVoid BindFaceBook(string id)
        {
            // Error code 0 fetches the profile; 1 and 2 show their own dialogs; any other code
            // shows nothing.
            int errorCode = await BindHelper.BindFaceBook(id);
            //绑定成功
            if (errorCode == 0)
            {
                HandleFacebookInfo();
            }
            //已绑定别的账号
            if (errorCode == 1)
            {
                FUIDialogComponent.Instance.ShowQueueOnlySure(DialogLanguageId.FaceBookBeBind, null);
            }
            //已绑定过该账号
            if (errorCode == 2)
            {
                FUIDialogComponent.Instance.ShowQueueOnlySure(DialogLanguageId.HaveBindFaceBook, null);
            }
        }

        void HandleLoginResult(IResult result)
        {
            if (FB.IsLoggedIn)
            {
                AccessToken accessToken = AccessToken.CurrentAccessToken;
                LoginSaveInfo saveInfo = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
                // Overwrites the account in the shared LoginSaveInfo, which is later saved on a
                // completed login.
                saveInfo.account = "facebook_" + accessToken.UserId;
                LoginAsync(saveInfo).Coroutine();
            }
            else
            {
                FUIDialogComponent.Instance.ShowQueueOnlySure(DialogLanguageId.FaceBookLoginFail, null);
                Game.EventSystem.Run("HideWaiting");
            }
        }

        public async ETVoid LoginAsync(LoginSaveInfo info)
        {
            await LoginHelper.OnLoginAsync(info, true);
            // The profile fetch runs only after login finishes and only when ModifyNameRemainedNum
            // equals exactly 2.
            if (UserInfoComponent.Instance.UserInfo.ModifyNameRemainedNum == 2)
            {
                HandleFacebookInfo();
            }
        }

        private static void FacebookInfoResult(IGraphResult result)
        {
            if (string.IsNullOrEmpty(result.Error))
            {
                FacebookInfo info = JsonHelper.FromJson<FacebookInfo>(result.RawResult);
                PersonalDetailsHelper.RequestChangeFaceBookName(info.name).Coroutine();
                // The icon is updated only when the raw response mentions "picture"; otherwise
                // just the name is sent.
                if (result.RawResult.Contains("picture"))
                {
                    UpdateUserIcon(info.picture.data.url).Coroutine();
                }
            }
            else
            {
                Log.Error("拉取Facebook信息失败：" + result.Error);
            }
        }

        /// <summary>
        /// 处理facebook Info
        /// </summary>
        public static void HandleFacebookInfo()
        {
            if (FB.IsInitialized && FB.IsLoggedIn)
            {
                // Asks for id, name and a 256-wide picture; the reply goes through FacebookHelper
                // to FacebookInfoResult.
                FB.API("/me?fields=id,name,picture.width(256)", HttpMethod.GET, FacebookHelper.HandleInfoResult);
            }
        }
        /// <summary>
        /// 更新服务器头像
        /// </summary>
        /// <param name="icon_url"></param>
        /// <returns></returns>
        public static async ETVoid UpdateUserIcon(string icon_url)
        {
            
            // The using block disposes the request after the upload has been started or the error
            // logged.
            using (var request=ETModel.ComponentFactory.Create<UnityWebRequestAsync>(true))
            {
                
                try
                {
                    await request.DownloadTextureAsync(icon_url);
                    Texture2D texture = (request.Request.downloadHandler as UnityEngine.Networking.DownloadHandlerTexture).texture;
                    PhotoManagerComponent.Instance.UpLoadPhotoWithTexture(texture).Coroutine();
                }
                catch (System.Exception e)
                {
                    Log.Error("获取上传头像失败"+e);
                }
            }
        }
    }

    /// <summary>
    /// Field names match the JSON keys of the profile response, picture.data.url holding the image
    /// address.
    /// </summary>
    public class FacebookInfo
    {
        public string id;
        public string name;
        public FacebookPictureData picture;
        public class FacebookPictureData
        {
            public FacebookData data;
            public class FacebookData
            {
                public string url;
            }
        }
    } 
}
