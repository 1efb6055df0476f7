/*
 * Owns the login flow. Awake builds one ISdk per type marked with LoginSdkAttribute and loads
 * saved login data from player prefs. Login and AutoLoginAsync first fetch the remote web config
 * and stop on a forced update or maintenance. Otherwise they dispatch to the SDK registered for
 * the saved loginSdkType. AutoLogin reports on LoginHelper.AutoLoginTcs, which is resolved with
 * false on every early exit. OnGameLoginCompleted saves the login and the account history, then
 * adds HeartBeatComponent.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ETHotfix
{
    [ObjectSystem]
    public class LoginSdkComponentAwakeSystem : AwakeSystem<LoginSdkComponent>
    {
        public override void Awake(LoginSdkComponent self)
        {
            self.Awake();
        }
    }

    public class LoginSdkComponent : Component
    {
        public LoginSaveInfo LoginSaveInfo { get; set; }
        public PlayerAccountList playerAccountList {get;set;}
        public PlayerIDList playerIDList {get;set;}
        /// <summary>
        /// Keyed by the attribute's Type value; every lookup by LoginSaveInfo.loginSdkType needs an
        /// SDK registered for that value.
        /// </summary>
        private readonly Dictionary<int, ISdk> loginSdkDic = new Dictionary<int, ISdk>();

        private PlayerPrefsComponent prefsComponent;

        public void Awake()
        {
            loginSdkDic.Clear();
            // Each SDK is created and initialized once here; two types with the same attribute
            // value would make Add throw.
            foreach (Type type in Game.EventSystem.GetTypes())
            {
                object[] attrs = type.GetCustomAttributes(typeof(LoginSdkAttribute), false);
                if (attrs.Length == 0)
                {
                    continue;
                }

                LoginSdkAttribute attribute = attrs[0] as LoginSdkAttribute;

                ISdk sdk = Activator.CreateInstance(type) as ISdk;
                sdk.InitSDK();
                loginSdkDic.Add(attribute.Type, sdk);
            }
            prefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            // Each load falls back to a fresh default object, so these properties are never null
            // after Awake.
            LoginSaveInfo = prefsComponent.Load<LoginSaveInfo>("LoginSaveInfo",new LoginSaveInfo());
            playerAccountList = prefsComponent.Load<PlayerAccountList>("PlayerAccountAndPwdList",new PlayerAccountList());
            playerIDList = prefsComponent.Load<PlayerIDList>("PlayerIDAndPwdList",new PlayerIDList());
        }

        public async ETVoid Login()
        {
            bool success = false;
            try
            {
                // A thrown error offers a dialog whose confirm action calls Login again; a false
                // result with no error does nothing.
                success = await WebConfigComponent.Instance.StartAsync();
            }
            catch (Exception e)
            {
                Log.Error(e);
                FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.GetRemoteConfigFail, null, () =>
                {
                    Login().Coroutine();
                });
                return;
            }

            if (success)
            {
                if (WebConfigComponent.Instance.WebConfig.UpdateState == 1)
                {
                    // The first dialog action quits only if UpdateState is still 1; the second
                    // opens the store address from the config and quits.
                    FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.FindNewVersion, () =>
                    {
                        if (WebConfigComponent.Instance.WebConfig.UpdateState == 1)
                        {
                            ApplicationHelper.Quit();
                        }
                    }, () =>
                    {
                        ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.AppStoreUrl);
                        ApplicationHelper.Quit();
                    });
                    return;
                }

                if (WebConfigComponent.Instance.WebConfig.IsMaintenance)
                {
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.GameMaintainContent(WebConfigComponent.Instance.WebConfig.MaintenanceContent));
                    return;
                }
                loginSdkDic[LoginSaveInfo.loginSdkType].Login();

            }
        }

        /// <summary>
        /// Clears the saved data on disk, including the guest id, but leaves the in-memory
        /// LoginSaveInfo as it was.
        /// </summary>
        public void LogoutWithClear()
        {
            loginSdkDic[LoginSaveInfo.loginSdkType].Logout();
            Game.Scene.RemoveComponent<HeartBeatComponent>();
            SessionComponent.Instance.Session.Dispose();
            prefsComponent.Save<string>("GuestId", string.Empty);
            prefsComponent.Save("LoginSaveInfo", new LoginSaveInfo());
            Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync("Login").Coroutine();
        }

        public void Logout()
        {
            loginSdkDic[LoginSaveInfo.loginSdkType].Logout();
            // Setting the type to NULL before saving means AutoLogin will not log in on the next
            // start.
            LoginSaveInfo.loginSdkType = (int)LoginSdkType.NULL;
            Game.Scene.RemoveComponent<HeartBeatComponent>();
            SessionComponent.Instance.Session.Dispose();
            prefsComponent.Save("LoginSaveInfo", LoginSaveInfo);
            Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync("Login").Coroutine();
        }

        public void AutoLogin()
        {
            // A fresh completion source each call, so callers wait on this attempt's result only.
            LoginHelper.AutoLoginTcs = new ETTaskCompletionSource<bool>();
            //一些不能自动登录的情况
            if ((LoginSdkType)LoginSaveInfo.loginSdkType == LoginSdkType.NULL || WebConfigComponent.Instance.WebConfig.IsMaintenance || WebConfigComponent.Instance.WebConfig.UpdateState == 1)
            {
                LoginHelper.AutoLoginTcs.TrySetResult(false);
                return;
            }
            LoginHelper.OnLoginAsync(LoginSaveInfo, false).Coroutine();
        }
        /// <summary>
        /// 自动登录,起始场景调用的，如果热更新资源有变化不会重启，而走这里
        /// </summary>
        /// <returns></returns>
        public async ETVoid AutoLoginAsync()
        {
            bool success = false;
            try
            {
                success = await WebConfigComponent.Instance.StartAsync();
            }
            catch (Exception e)
            {
                Log.Error(e);
                LoginHelper.AutoLoginTcs.TrySetResult(false);
                FUIDialogComponent.Instance.ShowQueueOnlySure(DialogLanguageId.GetRemoteConfigFail, null);
                return;
            }

            if (success)
            {
                if (WebConfigComponent.Instance.WebConfig.UpdateState == 1)
                {
                    LoginHelper.AutoLoginTcs.TrySetResult(false);
                    return;
                }

                if (WebConfigComponent.Instance.WebConfig.IsMaintenance)
                {
                    LoginHelper.AutoLoginTcs.TrySetResult(false);
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.GameMaintainContent(WebConfigComponent.Instance.WebConfig.MaintenanceContent));
                    return;
                }

                LoginHelper.OnLoginAsync(LoginSaveInfo, false).Coroutine();
            }
            else
            {
                LoginHelper.AutoLoginTcs.TrySetResult(false);
                //这里不弹窗，先弹窗登录流程
            }
        }

        public void OnGameLoginCompleted()
        {
            // Saving here keeps only logins that completed, so AutoLogin later reuses a working
            // account.
            Game.Scene.GetComponent<GlobalCacheComponent>().ResetAllCache();
            prefsComponent.Save("LoginSaveInfo", LoginSaveInfo);
            if ((LoginSdkType)LoginSaveInfo.loginSdkType == LoginSdkType.MOBILE)
            {
                UpdatePhoneAccountList();
                prefsComponent.Save("PlayerAccountAndPwdList", playerAccountList);
            }

            if((LoginSdkType)LoginSaveInfo.loginSdkType == LoginSdkType.IDLOGIN)
            {
                UpdateIDList();
                prefsComponent.Save("PlayerIDAndPwdList", playerIDList);
            }
            // Added after login completes; mail time labels read server time from it.
            Game.Scene.AddComponent<HeartBeatComponent>();
            Game.EventSystem.Run("OnGameLoginComplete");
        }

        /// <summary>
        /// Keeps a most-recent-first list of up to 5 ids with their passwords. For example,
        /// [a,b,c,d,e] with a login of c becomes [c,a,b,d,e]; a login of f becomes [f,a,b,c,d,e],
        /// then e is dropped.
        /// </summary>
        public void UpdateIDList()
        {
            // Walks backwards so RemoveAt does not skip entries, and removes every earlier copy of
            // the account.
            for(int i=playerIDList.idList.Count-1;i>=0;i--)
            {
                if (playerIDList.idList[i] == LoginSaveInfo.account)
                {
                    string idstr = playerIDList.idList[i];
                    playerIDList.idList.RemoveAt(i);
                    playerIDList.idAndPwd_Dic.Remove(idstr);
                }
            }
            playerIDList.idList.Insert(0, LoginSaveInfo.account);
            playerIDList.idAndPwd_Dic[LoginSaveInfo.account] = LoginSaveInfo.pwd;
            //最大只能记录5个ID
            if (playerIDList.idList.Count > 5)
            {
                string str = playerIDList.idList[playerIDList.idList.Count - 1];
                playerIDList.idList.RemoveAt(playerIDList.idList.Count - 1);
                playerIDList.idAndPwd_Dic.Remove(str);
            }
        }

        /// <summary>
        /// Same most-recent-first rule as UpdateIDList, capped at 5 phone accounts.
        /// </summary>
        public void UpdatePhoneAccountList()
        {
            for(int i=playerAccountList.accountList.Count-1;i>=0;i--)
            {
                if (playerAccountList.accountList[i] == LoginSaveInfo.account)
                {
                    string phoneStr = playerAccountList.accountList[i];
                    playerAccountList.accountList.RemoveAt(i);
                    playerAccountList.accountAndPwd_Dic.Remove(phoneStr);
                }
            }
            playerAccountList.accountList.Insert(0, LoginSaveInfo.account);
            playerAccountList.accountAndPwd_Dic[LoginSaveInfo.account] = LoginSaveInfo.pwd;
            //最大只能记录5个手机号
            if (playerAccountList.accountList.Count > 5)
            {
                string str = playerAccountList.accountList[playerAccountList.accountList.Count - 1];
                playerAccountList.accountList.RemoveAt(playerAccountList.accountList.Count - 1);
                playerAccountList.accountAndPwd_Dic.Remove(str);
            }
        }
    }

    /// <summary>
    /// The defaults give a login type of NULL, which AutoLogin treats as nothing to resume.
    /// </summary>
    public class LoginSaveInfo
    {
        public int loginSdkType;
        public string account;
        public string pwd;

        public LoginSaveInfo()
        {
            loginSdkType = (int)LoginSdkType.NULL;
            account = "";
            pwd = "";
        }
    }

    /// <summary>
    /// accountList holds the order and accountAndPwd_Dic the password per account; the update
    /// methods keep both holding the same accounts.
    /// </summary>
    public class PlayerAccountList
    {
        public List<string> accountList;
        public Dictionary<string, string> accountAndPwd_Dic;
        public PlayerAccountList()
        {
            accountList = new List<string>();
            accountAndPwd_Dic = new Dictionary<string, string>();
        }
    }
    public class PlayerIDList
    {
        public List<string> idList;
        public Dictionary<string, string> idAndPwd_Dic;
        public PlayerIDList()
        {
            idList = new List<string>();
            idAndPwd_Dic = new Dictionary<string, string>();
        }
    }
}
