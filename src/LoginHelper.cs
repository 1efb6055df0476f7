/*
 * Takes the client through login: a realm request with the saved credentials, an optional
 * security-question step, then a gateway session, a user data download and lobby entry.
 * OnLoginAsync and OnLoginWithVeriftAsync talk to the realm, and ContinueLogin switches to the
 * gateway. OnLoginAsync_Reconnect repeats the realm and gateway steps without entering a scene.
 * Static properties hold the shared state: Code carries a verify code into the next realm request,
 * AutoLoginTcs reports a login outcome to whoever waits on it, and InitTcs holds back lobby entry.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
	public static class LoginHelper
	{
		/// <summary>
		/// Sent as SignCode by the login and reset requests and reset to empty after each realm
		/// reply, so a code is used for one request only.
		/// </summary>
		public static string Code { get; set; } = "";
		/// <summary>
		/// ContinueLogin awaits this before entering the lobby when it is not yet complete; nothing
		/// in this class completes it.
		/// </summary>
		public static ETTaskCompletionSource InitTcs {get;set;}
		/// <summary>
		/// Set to false on every failure path and to true once user data arrives. TrySetResult
		/// keeps only the first outcome.
		/// </summary>
		public static ETTaskCompletionSource<bool> AutoLoginTcs {get;set;}
	
		public static async ETTask OnLoginAsync(LoginSaveInfo info, bool isFaceBookSDK = false)
		{
			try
			{
				Game.EventSystem.Run("ShowWaitingDefault");

				Session session = RealmSessionComponent.Instance.GetSession();
				RealmSessionComponent.Instance.ErrorCallback = () => { AutoLoginTcs.TrySetResult(false); }; //如果连接服务端失败，解锁等待自动登录
				R2C_Login r2CLogin = (R2C_Login) await session.Call(new C2R_Login
				{
					LoginInfo = new M_Login_Info
					{
						Account = AccountHandle(info, isFaceBookSDK),
						Password = info.pwd,
						Opt = info.loginSdkType,
						DeviceId = DeviceHelper.GetDeviceId(),
						SignCode = LoginHelper.Code,
						ChannelType = Define.IsAndroid == true ? 1 : 2,
						IsVn = LanguageComponent.Instance.LanguageType == ELanguageType.VN,
						Version = GlobalConfigComponent.Instance.GlobalProto.Version,
					}
				}, true);

				Code = "";

				if (r2CLogin.Error != ErrorCode.OK)
				{
					AutoLoginTcs.TrySetResult(false);
					Log.Error("登录失败ErrorCode：" + r2CLogin.Error);
					Game.EventSystem.Run("HideWaiting");
					return;
				}

				// A non-empty VerifyInfo means the account must pass security questions. The
				// original info goes to the question window so the login can be rerun after
				// OnLoginWithVeriftAsync succeeds.
				if (r2CLogin.VerifyInfo.Count > 0)
				{
					AutoLoginTcs.TrySetResult(false);
					Game.Scene.GetComponent<FUIQuestionVerifyComponent>()?.SetData(r2CLogin.AccountId, r2CLogin.VerifyInfo, info);
					Game.EventSystem.Run("HideWaiting");
				}
				else
				{
					// 开始登录到网关
					await ContinueLogin(r2CLogin.Address, r2CLogin.Key, r2CLogin.AccountId);
				}
			}
			catch (Exception e)
			{
				// Any exception, including a reply of an unexpected type failing the cast, ends
				// the wait with false. The dialog is shown only when the dialog component exists.
				AutoLoginTcs.TrySetResult(false);

				if (Game.Scene.GetComponent<FUIDialogComponent>() != null)
				{
					FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.SeverExceptional);
				}

				Log.Error("捕获到的异常：" + e);
				Game.EventSystem.Run("HideWaiting");
			}
		}

		private static string AccountHandle(LoginSaveInfo info, bool isFaceBookSDK)
		{
			string account = info.account;
			// Only guest accounts are changed, and a plain guest gets '_0'. A Facebook guest such
			// as 'fb_123' is split on '_', and its second part is cut to at most 10 characters and
			// parsed. That gives (123*5 + 123 + 1528964)*7 = 10707914 and the account
			// 'fb_123_10707914'. If the split does not yield exactly two parts, or parsing fails,
			// the account is sent unchanged.
			if (info.loginSdkType == (int) LoginMode.GUEST)
			{
				if (isFaceBookSDK)
				{
					var faceBookSDKAccountInfo = info.account.Split('_');
					if (faceBookSDKAccountInfo.Length == 2)
					{
						if (long.TryParse(faceBookSDKAccountInfo[1].Substring(0, Math.Min(10, faceBookSDKAccountInfo[1].Length)), out var accountNumLong))
						{
							account = info.account + string.Format("_{0}", (accountNumLong * 5 + accountNumLong % 100000 + 1528964) * 7);
						}
					}
				}
				else
				{
					account = info.account + "_0";
				}
			}

			return account;
		}

		public static async ETTask OnLoginWithVeriftAsync(LoginSaveInfo info, AccountVerinfyInfo verifyInfo)
		{
			try
			{
				Game.EventSystem.Run("ShowWaitingDefault");

				Session session = RealmSessionComponent.Instance.GetSession();
				RealmSessionComponent.Instance.ErrorCallback = () => { AutoLoginTcs.TrySetResult(false); }; //如果连接服务端失败，解锁等待自动登录
				R2C_Login_Verify login_VerifyRet = (R2C_Login_Verify) await session.Call(new C2R_Login_Verify
				{
					AccountId = verifyInfo.AccountId, //登录返回           
					DeviceId = DeviceHelper.GetDeviceId(),
					Type1 = verifyInfo.Type_1,
					Info1 = verifyInfo.Info_1,
					Type2 = verifyInfo.Type_2,
					Info2 = verifyInfo.Info_2,
				}, true);

				Code = "";

				if (login_VerifyRet.Error != ErrorCode.OK)
				{
					AutoLoginTcs.TrySetResult(false);
					Log.Error("验证登录失败ErrorCode：" + login_VerifyRet.Error);
					Game.EventSystem.Run("HideWaiting");
					return;
				}

				// State 0 means the answers were accepted, and the whole login is rerun with the
				// same info. Any other state shows the wrong-answer dialog.
				if (login_VerifyRet.State == 0)
				{
					OnLoginAsync(info).Coroutine(); //验证成功 重登自身
				}
				else
				{
					FUIDialogComponent.Instance.ShowOnlySure(TipLanguageId.QuestionWrong);
					Game.EventSystem.Run("HideWaiting");
				}
			}
			catch (Exception e)
			{
				AutoLoginTcs.TrySetResult(false);

				if (Game.Scene.GetComponent<FUIDialogComponent>() != null)
				{
					FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.SeverExceptional);
				}

				Log.Error("捕获到的异常：" + e);
				Game.EventSystem.Run("HideWaiting");
			}
		}

		public static async ETTask ContinueLogin(string address, long key, long accountId)
		{
			// 创建一个ETModel层的Session
			ETModel.Session networkSession = ((ETModel.NetworkComponent)ETModel.Game.Scene.GetComponent<ETModel.NetOuterComponent>()).Create(address);
			// 创建一个ETHotfix层的Session, 如果Hotfix层不需要Session,那METModel层可以改一下不要传入session
			ETModel.Game.Scene.GetComponent<ETModel.SessionComponent>().Session = networkSession;
            // The hotfix session wraps the model session created for the gateway address. Both
            // scene components point at it before the gate call, which is sent on it.
            Game.Scene.GetComponent<SessionComponent>().Session = ComponentFactory.Create<Session, ETModel.Session>(networkSession);
            Game.Scene.GetComponent<SessionComponent>().SetErrorCallback();
            G2C_LoginGate g2CLoginGate = (G2C_LoginGate)await SessionComponent.Instance.Session.Call(
                new C2G_LoginGate() { Key = key, AccountId = accountId}, false);
            // The realm session is closed once the gate replies, whatever the result. An exception
            // from the gate call skips this step and propagates into the caller's catch.
            RealmSessionComponent.Instance.DisposeSession();
            if (g2CLoginGate.Error != ErrorCode.OK)
			{
                // Error 200128 skips the tip but still fails the login.
                if (!g2CLoginGate.Error.Equals(200128))
                {
                    ErrorCodeHelper.ShowTipOrDialog(g2CLoginGate.Error, g2CLoginGate.Message);
                }
                AutoLoginTcs.TrySetResult(false);
				Log.Error("登录失败G2C_LoginGate：" + g2CLoginGate.Error);
				Game.EventSystem.Run("HideWaiting");
				return;
			}

			LobbyHelper.LastListPreX = 0;

			LobbyHelper.RequestGameList();
			// The game list request is not awaited. User info and the login query are awaited in
			// turn before the wait result is set to true.
			G2C_UserInfo g2cUser = (G2C_UserInfo) await SessionComponent.Instance.Session.Call(new C2G_UserInfo(), true); //获取用户信息
			MH2C_Login_Query mh2CLoginQuery = (MH2C_Login_Query) await SessionComponent.Instance.Session.Call(new C2MH_Login_Query(), true);

			AutoLoginTcs.TrySetResult(true);

			UserInfoComponent.Instance.UserInfo = g2cUser.Info;
			UserInfoComponent.Instance.LoginQuery = mh2CLoginQuery;
			
			UserInfoComponent.Instance.Init();
			Game.Scene.GetComponent<LoginSdkComponent>().OnGameLoginCompleted();
			Log.Info("玩家信息：" + JsonHelper.ToJson(g2cUser.Info));

			if (!InitTcs.Task.IsCompleted)
			{
				await InitTcs.Task;
			}

			// Removing any existing pay component first means each login ends with exactly one
			// newly added instance.
			if (Game.Scene.GetComponent<PaySdkComponent>() != null)
			{
				Game.Scene.RemoveComponent<PaySdkComponent>();
			}
			
			Game.Scene.AddComponent<PaySdkComponent>();
			
			await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync("Lobby");

			Game.EventSystem.Run("RefreshGiftBag");
			// QueryOrder is sent only when the login query asks for it, after lobby entry and the
			// gift-bag refresh.
			if (UserInfoComponent.Instance.LoginQuery.QueryOrder)
			{
				SessionComponent.Instance.Session.Send(new QueryOrder());
			}

			Game.EventSystem.Run("HideWaiting");
		}

		/// <summary>
		/// 重连登录
		/// </summary>
		/// <returns></returns>
		public static async ETTask<bool> OnLoginAsync_Reconnect()
		{
			// Differs from OnLoginAsync followed by ContinueLogin in several ways. A realm failure
			// hands control to ReconnectionComponent, and the realm session is closed right after
			// its reply. The Vietnamese flag comes from the device language, and user info errors
			// are checked. AutoLoginTcs and InitTcs are untouched and no scene is entered; on
			// success it sets the reconnection state to Normal. Any failure or exception returns
			// false.
			Game.EventSystem.Run("ShowWaiting");
			try
			{
				LoginSaveInfo info = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;

				Session session = RealmSessionComponent.Instance.GetSession();
				RealmSessionComponent.Instance.ErrorCallback = () =>
				{ Game.Scene.GetComponent<ReconnectionComponent>().Excute(); };

				// AccountHandle always gets false here, so a guest account is sent with the '_0'
				// suffix.
				R2C_Login r2CLogin = (R2C_Login) await session.Call(new C2R_Login
				{
					LoginInfo = new M_Login_Info
					{
						Account = AccountHandle(info, false),
						Password = info.pwd,
						Opt = info.loginSdkType,
						DeviceId = DeviceHelper.GetDeviceId(),
						SignCode = LoginHelper.Code,
						ChannelType = Define.IsAndroid == true ? 1 : 2,
						IsVn = UnityEngine.Application.systemLanguage == SystemLanguage.Vietnamese,
						Version = GlobalConfigComponent.Instance.GlobalProto.Version
					}
				}, false);
				RealmSessionComponent.Instance.DisposeSession();
				if (r2CLogin.Error != ErrorCode.OK)
				{
					Log.Error("登录失败ErrorCode：" + r2CLogin.Error);
					return false;
				}

				// 创建一个ETModel层的Session
				ETModel.Session networkSession = ((ETModel.NetworkComponent) ETModel.Game.Scene.GetComponent<ETModel.NetOuterComponent>()).Create(r2CLogin.Address);
				// 创建一个ETHotfix层的Session, 如果Hotfix层不需要Session,那METModel层可以改一下不要传入session
				ETModel.Game.Scene.GetComponent<ETModel.SessionComponent>().Session = networkSession;
                Game.Scene.GetComponent<SessionComponent>().Session = ComponentFactory.Create<Session, ETModel.Session>(networkSession);
                Game.Scene.GetComponent<SessionComponent>().SetErrorCallback();
                G2C_LoginGate g2CLoginGate = (G2C_LoginGate) await SessionComponent.Instance.Session.Call(new C2G_LoginGate
				{
					Key = r2CLogin.Key,
					AccountId = r2CLogin.AccountId
				}, false);
				
				if (g2CLoginGate.Error != ErrorCode.OK)
				{
                    if (!g2CLoginGate.Error.Equals(200128))
                    {
                        ErrorCodeHelper.ShowTipOrDialog(g2CLoginGate.Error, g2CLoginGate.Message);
                    }
                    Log.Error("登录失败G2C_LoginGate：" + g2CLoginGate.Error);
					Game.EventSystem.Run("HideWaiting");
					return false;
				}

				LobbyHelper.RequestGameList();
				G2C_UserInfo g2cUser = (G2C_UserInfo) await SessionComponent.Instance.Session.Call(new C2G_UserInfo(), false); //获取用户信息

				if (g2cUser.Error != ErrorCode.OK)
				{
					Log.Error("获取用户信息失败G2C_UserInfo：" + g2cUser.Error);
					return false;
				}
				
				MH2C_Login_Query mh2CLoginQuery = (MH2C_Login_Query)await SessionComponent.Instance.Session.Call(new C2MH_Login_Query(), true);

				UserInfoComponent.Instance.LoginQuery = mh2CLoginQuery;
				UserInfoComponent.Instance.UserInfo = g2cUser.Info;

				UserInfoComponent.Instance.Init();
				Game.Scene.GetComponent<LoginSdkComponent>().OnGameLoginCompleted();
				Log.Info("玩家信息：" + JsonHelper.ToJson(g2cUser.Info));

				if (Game.Scene.GetComponent<PaySdkComponent>() != null)
				{
					Game.Scene.RemoveComponent<PaySdkComponent>();
				}

				Game.Scene.AddComponent<PaySdkComponent>();

				Game.Scene.GetComponent<ReconnectionComponent>().EnterState("Normal");

				if (UserInfoComponent.Instance.LoginQuery.QueryOrder)
				{
					SessionComponent.Instance.Session.Send(new QueryOrder());
				}

				Game.EventSystem.Run("RefreshGiftBag");

				return true;
			}
			catch (Exception e)
			{
				Log.Error("重连登录异常：" + e);
				return false;
			}
		}

		/// <summary>
		/// Resets the password on the realm session using the saved account and verify code. Only
		/// success shows the changed tip and closes the forgot-password window; a server error just
		/// hides the waiting view and logs.
		/// </summary>
		public static async ETVoid RequestFindPassWord(LoginSaveInfo info)
		{
			try
			{
				Game.EventSystem.Run("ShowWaitingDefault");
				
				R2C_Reset_Pwd r2CReset_Pwd = (R2C_Reset_Pwd) await RealmSessionComponent.Instance.GetSession().Call(new C2R_Reset_Pwd
				{
					Account = info.account,
					Password = info.pwd,
					Opt = info.loginSdkType,
					SignCode = LoginHelper.Code
				}, true);

				Code = "";
				
				if (r2CReset_Pwd.Error != ErrorCode.OK)
				{
					Game.EventSystem.Run("HideWaiting");
					Log.Error("登录失败ErrorCode：" + r2CReset_Pwd.Error);
					return;
				}
				
				Game.EventSystem.Run("HideWaiting");
				
				FUITipComponent.Instance.ShowView(TipLanguageId.ChangePassWordSuccess);
				Game.Scene.GetComponent<FUIForgotPasswordComponent>()?.Hide();
			}
			catch (Exception e)
			{
				Game.EventSystem.Run("HideWaiting");
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.SeverExceptional);
				Log.Error("捕获到的异常：" + e);
			}
		}

		/// <summary>
		/// Sends without awaiting; the reply arrives as R2C_Phone_Sign and is shown by its handler.
		/// The catch only sees failures thrown while sending.
		/// </summary>
		public static void RequestVerifyCodeAsync(string phoneNum, int type)
		{
			try
			{
				RealmSessionComponent.Instance.GetSession().Send(new C2R_Phone_Sign
				{
					PhoneNum = phoneNum,
					Type = type,
					DeviceId = DeviceHelper.GetDeviceId()
				});
			}
			catch (Exception e)
			{
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.SeverExceptional);
				Log.Error("捕获到的异常：" + e);
			}
		}

		/// <summary>
		/// Goes through the gateway session, so it needs a completed login. An error reply returns
		/// early. State 0 updates the set-password window and the user's IsHavePassword flag and
		/// raises RefreshSetPwd; other states show a failure tip.
		/// </summary>
		public static async ETVoid RequesetSetPwdAsync(string pwd)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_Password_Set mh2C_Password_Set = (MH2C_Password_Set) await SessionComponent.Instance.Session.Call(new C2MH_Password_Set {Password = pwd}, true);
			if (mh2C_Password_Set.Error != ErrorCode.OK)
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error("设置密码失败C2MH_Password_Set：" + mh2C_Password_Set.Error);
				return;
			}

			if (mh2C_Password_Set.State == 0)
			{
				Game.Scene.GetComponent<FUISetPasswordComponent>()?.SetPwdSuccess(pwd);
				UserInfoComponent.Instance.UserInfo.IsHavePassword = true;
				Game.EventSystem.Run("RefreshSetPwd", UserInfoComponent.Instance.UserInfo);
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.SetPwdFail);
			}
            Game.EventSystem.Run("HideWaiting");
        }
	}
}
