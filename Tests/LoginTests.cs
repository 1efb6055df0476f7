/*
 * Drives the running program and one in-process test server through start, sign-in, password
 * recovery, reconnection, bans, kicks, purchase and loading screens, checking the server's answers
 * and what the program's windows show. Static state links the tests. Server starts the player and
 * the single GameServer once. AtLoginScreen points the program's web settings at that server and
 * opens its login scene, and Dispose puts the program's own web URL back. UI steps search the
 * FairyGUI tree under GRoot for the window added last, then set texts or raise clicks, while
 * Player.RunUntil pumps frames until a condition holds. The lower-level tests skip the UI and talk
 * to the realm through Realm and Login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ETHotfix;
using ETModel;
using FairyGUI;
using Server;
using Xunit;
using Session = ETHotfix.Session;

namespace Tests
{
	/// <summary>
	/// Start, sign-in and purchase (jobs 1 to 11): the realm's answers to the program's own login
	/// messages, and the program's error dialog, auto login and store handler.
	/// </summary>
	public class LoginTests : System.IDisposable
	{
		/// <summary>
		/// Created once and shared by every test; tests reach it through Server(), so it exists
		/// before any use.
		/// </summary>
		private static GameServer server;
		/// <summary>
		/// Holds the program's own web URL while AtLoginScreen has redirected it. Non-null means
		/// Dispose still has to restore it. The ?? in AtLoginScreen keeps the first value when it
		/// runs twice with no Dispose between.
		/// </summary>
		private static string webUrl;

		private static GameServer Server()
		{
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
				// Waits until the hotfix scene has its error dialog component. That is the sign
				// start-up has gone far enough, and tests that call ErrorCodeHelper at once depend
				// on it.
				Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIErrorCodeDialogComponent>() != null, 30000);
			}
			return server;
		}

		private static Session Realm()
		{
			// Wraps a fresh model-layer connection to the server's realm address in a hotfix
			// Session. The caller owns it and disposes it when the test ends.
			return ETHotfix.ComponentFactory.Create<Session, ETModel.Session>(ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(Server().RealmAddress));
		}

		private static T Wait<T>(ETTask<IResponse> call) where T : class
		{
			// Pumps frames with no time limit until the call completes. The cast throws if the
			// server answered with another response type.
			Player.RunUntil(() => call.IsCompleted);
			return (T)call.GetResult();
		}

		private static R2C_Login Login(Session realm, string account, string pwd, LoginSdkType type, string code = "", string device = "d1")
		{
			// The defaults send no verification code and the device "d1", so repeated calls come
			// from one known device unless a test names another.
			return Wait<R2C_Login>(realm.Call(new C2R_Login
			{
				LoginInfo = new M_Login_Info { Account = account, Password = pwd, Opt = (int)type, SignCode = code, DeviceId = device }
			}, false));
		}

		private static IEnumerable<GObject> Descendants(GComponent com)
		{
			// Depth-first and pre-order: each child comes before its own descendants, so among
			// matches the last one is the deepest or the latest added.
			foreach (GObject child in com.GetChildren())
			{
				yield return child;
				if (child is GComponent c)
				{
					foreach (GObject o in Descendants(c))
					{
						yield return o;
					}
				}
			}
		}

		private static string Shown(string window)
		{
			// LastOrDefault picks the most recently added window of that name, such as a second
			// Tip over a first. Unlike Find it ignores visibility. The result is null when there
			// is no such window, otherwise every "content" text joined with "|", which is empty if
			// the window has none.
			GComponent com = Descendants(GRoot.inst).OfType<GComponent>().LastOrDefault(c => c.name == window);
			return com == null ? null : string.Join("|", Descendants(com).Where(o => o.name == "content").Select(o => o.text));
		}

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene;

		/// <summary>The visible object of that name in the window of that name shown last.</summary>
		private static GObject Find(string window, string name)
		{
			// The window is the last visible one of that name; inside it, the first visible object
			// of that name in depth order.
			GComponent com = Descendants(GRoot.inst).OfType<GComponent>().LastOrDefault(c => c.name == window && c.internalVisible);
			GObject found = com == null ? null : Descendants(com).FirstOrDefault(o => o.name == name && o.internalVisible);
			Assert.True(found != null, $"no {window}/{name}");
			return found;
		}

		private static void Click(string window, string name)
		{
			// BubbleCall raises the click on the object and lets it travel up to its parents, as a
			// real click would.
			Find(window, name).onClick.BubbleCall();
		}

		private static void Type(string window, string name, string text)
		{
			// Sets the text directly, with no typing events; the handlers read the field when the
			// form is submitted.
			Find(window, name).text = text;
		}

		/// <summary>
		/// The program at its login screen, its realm this server: the web settings it reads again at
		/// each login are a copy of its own with this server's address.
		/// </summary>
		private static void AtLoginScreen()
		{
			Server();
			// A saved login can carry the program straight into the lobby at start, so either
			// scene counts as started.
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby, 30000);
			string folder = Path.Combine(Path.GetTempPath(), "login-tests-web");
			Directory.CreateDirectory(folder);
			string text = File.ReadAllText(Path.Combine(UnityEngine.Application.dataPath, "Web", "WebConfig.txt"));
			// Writes a copy of the program's WebConfig.txt in which every "Address": "..." pair,
			// with any spaces after the colon, names this server's realm address.
			File.WriteAllText(Path.Combine(folder, "WebConfig.txt"), System.Text.RegularExpressions.Regex.Replace(text, "\"Address\": *\"[^\"]*\"", $"\"Address\": \"{server.RealmAddress}\""));
			webUrl = webUrl ?? GlobalConfigComponent.Instance.GlobalProto.WebUrl;
			// The next login reads web settings from this URL, so it finds the copy on disk.
			GlobalConfigComponent.Instance.GlobalProto.WebUrl = "file://" + folder + "/";
			// The settings already loaded in memory are pointed at the server too, for code that
			// reads them before the next reload.
			ETHotfix.WebConfigComponent.Instance.WebConfig.Address = server.RealmAddress;
			// Drops any realm session to the old address, so the next login opens a new one to
			// this server.
			RealmSessionComponent.Instance.DisposeSession();
			ToLoginScene();
			// A visible guest button is the sign that the login window is built and ready for
			// clicks.
			Player.RunUntil(() => Scene == SceneType.Login && Descendants(GRoot.inst).Any(o => o.name == "guestButton" && o.internalVisible), 10000);
			FUIHelper.CloseAllWindows();
			// The ticked choseButton stands for the accepted terms. The guest test shows that with
			// it unticked a login only brings up a tip.
			Button("Login", "choseButton").selected = true;
		}

		private static void ToLoginScene()
		{
			if (Scene != SceneType.Login)
			{
				// Before leaving the lobby the heartbeat is removed and the gate session disposed,
				// so nothing from the old login is left running. The scene change runs as a
				// coroutine that nothing awaits, and RunUntil waits for it to finish.
				ETHotfix.Game.Scene.RemoveComponent<HeartBeatComponent>();
				ETHotfix.SessionComponent.Instance.Session?.Dispose();
				ETHotfix.Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(SceneType.Login).Coroutine();
				Player.RunUntil(() => Scene == SceneType.Login, 10000);
			}
		}

		/// <summary>A test that logged the program in leaves it at the login screen, with its own web settings.</summary>
		public void Dispose()
		{
			// Only tests that called AtLoginScreen set webUrl, and only they are taken back to the
			// login scene.
			if (webUrl != null)
			{
				GlobalConfigComponent.Instance.GlobalProto.WebUrl = webUrl;
				webUrl = null;
				FUIHelper.CloseAllWindows();
				ToLoginScene();
			}
		}

		private static GButton Button(string window, string name)
		{
			return (GButton)Find(window, name);
		}

		private static void InLobbyAs(long id)
		{
			// Three sides must agree: the program is in the lobby, it holds user info for this id,
			// and the server has a gate session for that id.
			Player.RunUntil(() => Scene == SceneType.Lobby && UserInfoComponent.Instance.UserInfo?.NPlayerId == id && server.GateSessionOf(id) != null, 10000);
		}

		[Fact]
		public void APhoneLoginReachesTheLobbyAndAWrongPasswordIsTold()
		{
			AtLoginScreen();
			const string phone = "81230010";
			// Looking the account up here fixes its id before the password is set, so InLobbyAs
			// can check it later.
			long id = server.AccountIdOf("62-" + phone);
			server.SetPassword("62-" + phone, "secret123");
			Click("Login", "accountButton");
			Type("PhoneLogin", "inputPhoneNumText", phone);
			// A password equal to the phone number is refused by the program before anything is
			// sent, so the tip is already there with no frames pumped.
			Type("PhoneLogin", "inputPassWordText", phone);
			Click("PhoneLogin", "sureButton");
			Assert.Contains("The password can't be your phone number", Shown("Tip"));
			Type("PhoneLogin", "inputPassWordText", "wrongpass1");
			Click("PhoneLogin", "sureButton");
			Player.RunUntil(() => Shown("ErrorCodeDialog") == "Error 200103: Wrong account or password");
			Assert.Equal(SceneType.Login, Scene);

			Type("PhoneLogin", "inputPassWordText", "secret123");
			Click("PhoneLogin", "sureButton");
			InLobbyAs(id);
			LoginSdkComponent sdk = ETHotfix.Game.Scene.GetComponent<LoginSdkComponent>();
			// The program stores the account with the "62-" prefix put in front of the typed
			// number, and the last login comes first in the list.
			Assert.Equal("62-" + phone, sdk.playerAccountList.accountList[0]);
			// The heartbeat keeps the server's clock.
			HeartBeatComponent heartBeat = ETHotfix.Game.Scene.GetComponent<HeartBeatComponent>();
			// Once in the lobby, the heartbeat's server time has to come within one second of the
			// local UTC clock.
			Player.RunUntil(() => Math.Abs(heartBeat.GetSeverUtcTicks() - DateTime.UtcNow.Ticks) < TimeSpan.TicksPerSecond);
		}

		[Fact]
		public void AGuestLogsInAndFacebookWithNoUserFails()
		{
			AtLoginScreen();
			// Unticking the terms makes the guest button answer with a tip instead of a login.
			Button("Login", "choseButton").selected = false;
			Click("Login", "guestButton");
			Assert.Contains("Please accept the terms of service first", Shown("Tip"));
			Button("Login", "choseButton").selected = true;
			Click("Login", "fackBookButton");
			// With no user signed in to the third-party service, the login ends in a dialog and
			// the scene stays at Login.
			Player.RunUntil(() => Shown("Dialog") == "Facebook login failed");
			FUIHelper.CloseAllWindows();

			Click("Login", "guestButton");
			// The guest id is kept in the program's prefs, and the server's account name for it is
			// that id plus "_0".
			string guest = ETHotfix.Game.Scene.GetComponent<PlayerPrefsComponent>().Load<string>("GuestId", null);
			InLobbyAs(server.AccountIdOf(guest + "_0"));
		}

		[Fact]
		public void OnIosTheLoginOffersAppleSignInWhichWithNoAppleUserLogsNoOneIn()
		{
			AtLoginScreen();
			LoginSaveInfo saved = ETHotfix.Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
			int sdkType = saved.loginSdkType;
			// The PLATFORM variable makes the login scene offer the iOS sign-in button once the
			// scene is entered again. The finally block clears it and restores the saved login
			// type, which the click overwrites.
			Environment.SetEnvironmentVariable("PLATFORM", "ios");
			try
			{
				ETHotfix.Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(SceneType.Login).Coroutine();
				Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "appleButton" && o.internalVisible), 10000);
				Button("Login", "choseButton").selected = true;
				Click("Login", "appleButton");
				// A few frames let the click handler run. It records the login type but logs no
				// one in, so the scene stays at Login.
				Player.Frames(5);
				Assert.Equal((int)ELoginServiceType.Apple, saved.loginSdkType);
				Assert.Equal(SceneType.Login, Scene);
			}
			finally
			{
				Environment.SetEnvironmentVariable("PLATFORM", null);
				saved.loginSdkType = sdkType;
			}
			// Entering the scene again without the variable builds the login screen with no such
			// button.
			ETHotfix.Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(SceneType.Login).Coroutine();
			Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "guestButton" && o.internalVisible), 10000);
			Assert.DoesNotContain(Descendants(GRoot.inst), o => o.name == "appleButton" && o.internalVisible);
		}

		[Fact]
		public void AnIdLoginFromAnotherDeviceAnswersTheQuestionsFirst()
		{
			AtLoginScreen();
			long id = server.AccountIdOf("62-81230011");
			server.SetPassword("62-81230011", "secret123");
			SocialPlayer player = server.SocialOf(id);
			// Answers are set for questions 4 to 6 and the last device is made a different one, so
			// this ID login from "d1" has to pass the questions.
			player.VerifyAnswers[4] = "rex";
			player.VerifyAnswers[5] = "rex";
			player.VerifyAnswers[6] = "rex";
			server.SetLastDevice(id, "another-device");

			Click("Login", "idLoginButton");
			Type("IDLogin", "inputIDNumText", "123");
			Type("IDLogin", "inputPassWordText", "secret123");
			Click("IDLogin", "sureButton");
			// "123" is refused by the program as an ID before any call goes out.
			Assert.Contains("Invalid login ID", Shown("Tip"));
			Type("IDLogin", "inputIDNumText", id.ToString());
			Click("IDLogin", "sureButton");
			Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "QuestionVerify" && o.internalVisible));
			Type("QuestionVerify", "setText", "cat");
			// The second answer box is the setText inside Answer_2. Type finds the first visible
			// setText in depth order, which is the first answer box, so "cat" goes there and makes
			// the first try wrong.
			Find("QuestionVerify", "Answer_2").asCom.GetChild("setText").text = "rex";
			Click("QuestionVerify", "sureButton");
			Player.RunUntil(() => Shown("Dialog") == "Wrong answer");
			Type("QuestionVerify", "setText", "rex");
			Click("QuestionVerify", "sureButton");
			InLobbyAs(id);
		}

		[Fact]
		public void AForgottenPhonePasswordIsSetAgainWithTheCodeSent()
		{
			AtLoginScreen();
			server.SetPassword("62-81230012", "secret123");
			Click("Login", "accountButton");
			// Raises the link event directly, with "forget" as its link data, to open the
			// forgotten-password window.
			Find("PhoneLogin", "forgetPassWordRichText").onClickLink.Call("forget");
			Type("ForgotPassword", "inputPhoneNumText", "81230012");
			Click("ForgotPassword", "sendVerifyCodeButton");
			Player.RunUntil(() => Shown("Tip")?.Contains("Verification code sent") == true);
			// NewVerifyCode gives the code the server now holds for the number. The wrong code
			// typed always differs from it: if the code is "123456", "654321" is typed.
			string code = server.NewVerifyCode("62-81230012");
			Type("ForgotPassword", "inputverifyCodeText", code == "123456" ? "654321" : "123456");
			Type("ForgotPassword", "inputPassWordText", "newpass12");
			Type("ForgotPassword", "surePassWordText", "newpass12");
			Click("ForgotPassword", "findOverButton");
			Player.RunUntil(() => Shown("ErrorCodeDialog") == "Wrong verification code");
			Type("ForgotPassword", "inputverifyCodeText", code);
			Click("ForgotPassword", "findOverButton");
			Player.RunUntil(() => Shown("Tip")?.Contains("Password changed") == true);
			Assert.Equal("newpass12", server.PasswordOf("62-81230012"));
		}

		[Fact]
		public void ALostGateConnectionWaitsForThePlayerAndReconnects()
		{
			AtLoginScreen();
			Click("Login", "guestButton");
			long id = server.AccountIdOf(ETHotfix.Game.Scene.GetComponent<PlayerPrefsComponent>().Load<string>("GuestId", null) + "_0");
			InLobbyAs(id);
			ServerSession lost = server.GateSessionOf(id);
			ReconnectionComponent reconnection = ETHotfix.Game.Scene.GetComponent<ReconnectionComponent>();

			// Closing the server side of the gate session puts the client into "Wait", with a
			// dialog shown and the heartbeat removed. The dialog's button starts the reconnect,
			// which ends in "Normal" with a new gate session.
			lost.Close();
			Player.RunUntil(() => reconnection.CurrentReconnectionState == "Wait" && Shown("Dialog") != null);
			Assert.Null(ETHotfix.Game.Scene.GetComponent<HeartBeatComponent>());
			Click("Dialog", "quickPlayButton");
			Player.RunUntil(() => reconnection.CurrentReconnectionState == "Normal" && server.GateSessionOf(id) != lost, 10000);
			InLobbyAs(id);
			Assert.NotNull(ETHotfix.Game.Scene.GetComponent<HeartBeatComponent>());
		}

		[Fact]
		public void APasswordLoginTakesItsFirstPasswordAndThenAsksForIt()
		{
			Session realm = Realm();
			// The first phone login of an unknown account creates it and keeps the password given.
			// A non-zero Key marks an accepted login.
			R2C_Login first = Login(realm, "62-81230001", "secret123", LoginSdkType.MOBILE);
			Assert.Equal(ErrorCode.OK, first.Error);
			Assert.NotEqual(0, first.Key);
			// Responses come from a pool: what is kept is read at once.
			long id = first.AccountId;
			Assert.Equal(GameServer.ERR_PasswordWrong, Login(realm, "62-81230001", "other1234", LoginSdkType.MOBILE).Error);
			// An empty password on a phone account is refused with the login handler's own code.
			Assert.Equal(C2R_LoginHandler.ERR_AccountOrPasswordEmpty, Login(realm, "62-81230001", "", LoginSdkType.MOBILE).Error);
			Assert.Equal(id, Login(realm, "62-81230001", "secret123", LoginSdkType.MOBILE).AccountId);
			// A guest has no password.
			Assert.Equal(ErrorCode.OK, Login(realm, "guest-1_0", "", LoginSdkType.GUEST).Error);
			// The ID login names the player id; an id no account has, or an account with no password, is refused.
			Assert.Equal(id, Login(realm, id.ToString(), "secret123", LoginSdkType.IDLOGIN).AccountId);
			// An ID login is refused with ERR_AccountNotFound both for an id with no account and
			// for a guest account, which has no password.
			Assert.Equal(GameServer.ERR_AccountNotFound, Login(realm, "99999999", "secret123", LoginSdkType.IDLOGIN).Error);
			Assert.Equal(GameServer.ERR_AccountNotFound, Login(realm, server.AccountIdOf("guest-1_0").ToString(), "secret123", LoginSdkType.IDLOGIN).Error);
			realm.Dispose();
		}

		[Fact]
		public void AVerifyCodeRegistersAPhoneAndResetsItsPassword()
		{
			Session realm = Realm();
			const string phone = "62-81230002";
			// Finding the password of a phone not registered is refused.
			Assert.Equal(GameServer.ERR_AccountNotFound, Wait<R2C_Phone_Sign>(realm.Call(new C2R_Phone_Sign { PhoneNum = phone, Type = 3 }, false)).Error);
			// Type 1 asks for a code for a new phone. Asked again after the phone has registered,
			// it gives ERR_PhoneRegistered.
			Assert.Equal(ErrorCode.OK, Wait<R2C_Phone_Sign>(realm.Call(new C2R_Phone_Sign { PhoneNum = phone, Type = 1 }, false)).Error);
			string code = server.NewVerifyCode(phone);
			// The wrong code is chosen so that it never equals the real one.
			Assert.Equal(GameServer.ERR_VerifyCodeWrong, Login(realm, phone, "secret123", LoginSdkType.MOBILE, "000000" == code ? "111111" : "000000").Error);
			Assert.Equal(ErrorCode.OK, Login(realm, phone, "secret123", LoginSdkType.MOBILE, code).Error);
			Assert.Equal(C2R_Phone_SignHandler.ERR_PhoneRegistered, Wait<R2C_Phone_Sign>(realm.Call(new C2R_Phone_Sign { PhoneNum = phone, Type = 1 }, false)).Error);

			// A code is good once.
			Assert.Equal(GameServer.ERR_VerifyCodeWrong, Wait<R2C_Reset_Pwd>(realm.Call(new C2R_Reset_Pwd { Account = phone, Password = "newpass12", SignCode = code }, false)).Error);
			code = server.NewVerifyCode(phone);
			Assert.Equal(ErrorCode.OK, Wait<R2C_Reset_Pwd>(realm.Call(new C2R_Reset_Pwd { Account = phone, Password = "newpass12", SignCode = code }, false)).Error);
			Assert.Equal(GameServer.ERR_PasswordWrong, Login(realm, phone, "secret123", LoginSdkType.MOBILE).Error);
			Assert.Equal(ErrorCode.OK, Login(realm, phone, "newpass12", LoginSdkType.MOBILE).Error);
			realm.Dispose();
		}

		[Fact]
		public void ALoginFromAnotherDeviceAsksTwoSecurityAnswersAndTheyResetTheIdsPassword()
		{
			Session realm = Realm();
			long id = Login(realm, "62-81230003", "secret123", LoginSdkType.MOBILE, "", "phone-a").AccountId;
			SocialPlayer player = server.SocialOf(id);
			player.VerifyAnswers[1] = "rex";
			player.VerifyAnswers[2] = "rice";
			player.VerifyAnswers[3] = "bali";

			// From the first device the login gets a key. From phone-b it gets Key 0 and the list
			// of questions to answer, here questions 1 and 2 out of the three set.
			Assert.NotEqual(0, Login(realm, "62-81230003", "secret123", LoginSdkType.MOBILE, "", "phone-a").Key);
			R2C_Login other = Login(realm, "62-81230003", "secret123", LoginSdkType.MOBILE, "", "phone-b");
			Assert.Equal(new[] { 1, 2 }, other.VerifyInfo.ToArray());
			Assert.Equal(0, other.Key);
			C2R_Login_Verify answers = new C2R_Login_Verify { AccountId = id, Type1 = 1, Info1 = "rex", Type2 = 2, Info2 = "bread", DeviceId = "phone-b" };
			// State 1 means a wrong answer and 0 a right one. " rice " is accepted, so surrounding
			// spaces don't matter. After that, phone-b logs in with a key.
			Assert.Equal(1, Wait<R2C_Login_Verify>(realm.Call(answers, false)).State);
			answers.Info2 = " rice ";
			Assert.Equal(0, Wait<R2C_Login_Verify>(realm.Call(answers, false)).State);
			Assert.NotEqual(0, Login(realm, "62-81230003", "secret123", LoginSdkType.MOBILE, "", "phone-b").Key);

			// Forgot the ID's password: its questions, then two answers and the new password.
			Assert.Equal(1, Wait<R2C_AccountVerifyInfo_Request>(realm.Call(new C2R_AccountVerifyInfo_Request { AccountId = 99999999 }, false)).State);
			Assert.Equal(new[] { 1, 2, 3 }, Wait<R2C_AccountVerifyInfo_Request>(realm.Call(new C2R_AccountVerifyInfo_Request { AccountId = id }, false)).Type.ToArray());
			// The answers may come in any order of question types. "rex" given for question 2 is
			// wrong and gives State 1, and "rice" passes.
			C2R_Reset_Pwd_ID reset = new C2R_Reset_Pwd_ID { AccountId = id, Type1 = 3, Info1 = "bali", Type2 = 2, Info2 = "rex", Pwd = "newpass12" };
			Assert.Equal(1, Wait<R2C_Reset_Pwd_ID>(realm.Call(reset, false)).State);
			reset.Info2 = "rice";
			Assert.Equal(0, Wait<R2C_Reset_Pwd_ID>(realm.Call(reset, false)).State);
			// An ID login with the new password succeeds from phone-b, which passed the questions
			// before.
			Assert.Equal(ErrorCode.OK, Login(realm, id.ToString(), "newpass12", LoginSdkType.IDLOGIN, "", "phone-b").Error);
			realm.Dispose();
		}

		[Fact]
		public void TheErrorCodeDialogShowsTheCodesTextOrTheCodeAlone()
		{
			Server();
			// IsHavaParam 1: the code and its text; 0: the text alone; a code with no row: the code.
			ErrorCodeHelper.ShowTipOrDialog(GameServer.ERR_PasswordWrong, "");
			Assert.Equal("Error 200103: Wrong account or password", Shown("ErrorCodeDialog"));
			ErrorCodeHelper.ShowTipOrDialog(GameServer.ERR_VerifyCodeWrong, "");
			Assert.Equal("Wrong verification code", Shown("ErrorCodeDialog"));
			ErrorCodeHelper.ShowTipOrDialog(123, "");
			Assert.Equal("Server Error:123", Shown("ErrorCodeDialog"));
			// Hides the dialog so it doesn't stay on screen for the next tests.
			ETHotfix.Game.Scene.GetComponent<FUIErrorCodeDialogComponent>().Hide();
		}

		[Fact]
		public void AutoLoginGoesOnWithASavedLoginOnlyOutsideMaintenance()
		{
			AtLoginScreen();
			LoginSdkComponent sdk = ETHotfix.Game.Scene.GetComponent<LoginSdkComponent>();
			LoginSaveInfo saved = sdk.LoginSaveInfo;
			ETHotfix.WebConfig web = ETHotfix.WebConfigComponent.Instance.WebConfig;
			try
			{
				// With empty saved info, AutoLogin completes its task with false at once, so
				// GetResult needs no frames pumped.
				sdk.LoginSaveInfo = new LoginSaveInfo();
				sdk.AutoLogin();
				Assert.False(LoginHelper.AutoLoginTcs.Task.GetResult());

				sdk.LoginSaveInfo = new LoginSaveInfo { account = "62-81230015", pwd = "secret123", loginSdkType = (int)ELoginServiceType.Phone };
				// A saved phone login is still refused while MaintenanceState is 1. The finally
				// block resets the state and the saved info for later tests.
				web.MaintenanceState = 1;
				sdk.AutoLogin();
				Assert.False(LoginHelper.AutoLoginTcs.Task.GetResult());

				web.MaintenanceState = 0;
				sdk.AutoLogin();
				// Outside maintenance the saved login goes through to the lobby, and the task ends
				// true.
				InLobbyAs(server.AccountIdOf("62-81230015"));
				Assert.True(LoginHelper.AutoLoginTcs.Task.GetResult());
			}
			finally
			{
				web.MaintenanceState = 0;
				sdk.LoginSaveInfo = saved;
			}
		}

		[Fact]
		public void AutoLoginThatLosesTheGateOnTheWayEndsAsFailed()
		{
			AtLoginScreen();
			LoginSdkComponent sdk = ETHotfix.Game.Scene.GetComponent<LoginSdkComponent>();
			LoginSaveInfo saved = sdk.LoginSaveInfo;
			try
			{
				sdk.LoginSaveInfo = new LoginSaveInfo { account = "62-81230016", pwd = "secret123", loginSdkType = (int)ELoginServiceType.Phone };
				long id = server.AccountIdOf("62-81230016");
				sdk.AutoLogin();
				// The gate goes while the player's info is still asked for: the start, which waits on the auto login, goes on to the login screen.
				Player.RunUntil(() => server.GateSessionOf(id) != null, 10000);
				// Closes the gate session as soon as it exists, while the login is still under
				// way.
				server.GateSessionOf(id).Close();
				Player.RunUntil(() => LoginHelper.AutoLoginTcs.Task.IsCompleted, 10000);
				Assert.False(LoginHelper.AutoLoginTcs.Task.GetResult());
			}
			finally
			{
				sdk.LoginSaveInfo = saved;
				FUIHelper.CloseAllWindows();
			}
		}

		[Fact]
		public void ABannedAccountIsToldForHowLongAndStaysOut()
		{
			AtLoginScreen();
			long id = server.AccountIdOf("62-81230014");
			server.SetPassword("62-81230014", "secret123");
			// The account is banned for 3 days, and the notice shows that count and the end date.
			server.Settings.Banned["62-81230014"] = 3;
			Click("Login", "accountButton");
			Type("PhoneLogin", "inputPhoneNumText", "81230014");
			Type("PhoneLogin", "inputPassWordText", "secret123");
			Click("PhoneLogin", "sureButton");
			Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "AccountBanned" && o.internalVisible));
			Assert.Equal($"Account {id} is banned for 3 days", Find("AccountBanned", "contentText").text);
			// The end date is today plus 3 days in local time, written as year-month-day with
			// two-digit month and day.
			DateTime end = DateTime.UtcNow.AddDays(3).ToLocalTime();
			Assert.Equal($"{end.Year}-{end.Month:00}-{end.Day:00}", Find("AccountBanned", "dataText").text);
			// The gate's refusal (200128) is not shown again.
			Assert.Null(Shown("ErrorCodeDialog"));
			Click("AccountBanned", "sureButton");
			// After the notice is confirmed, the program stays at Login and the server keeps no
			// gate session for the account.
			Player.Frames(10);
			Assert.Equal(SceneType.Login, Scene);
			Assert.Null(server.GateSessionOf(id));
		}

		[Fact]
		public void ABanNoticeClosedLeavesTheNextLoginIn()
		{
			AtLoginScreen();
			server.SetPassword("62-81230018", "secret123");
			server.Settings.Banned["62-81230018"] = 3;
			Click("Login", "accountButton");
			Type("PhoneLogin", "inputPhoneNumText", "81230018");
			Type("PhoneLogin", "inputPassWordText", "secret123");
			Click("PhoneLogin", "sureButton");
			Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "AccountBanned" && o.internalVisible));
			Click("AccountBanned", "closeButton");
			// Closes the notice and any other windows so the guest button can be found and
			// clicked.
			FUIHelper.CloseAllWindows();

			// A guest logs in at once and is still in when the notice's 10 seconds are over.
			Click("Login", "guestButton");
			long id = server.AccountIdOf(ETHotfix.Game.Scene.GetComponent<PlayerPrefsComponent>().Load<string>("GuestId", null) + "_0");
			InLobbyAs(id);
			// Waits past the notice's 10 seconds to check that nothing tied to the closed notice
			// takes the new login out.
			Player.Wait(11000);
			Assert.Equal(SceneType.Lobby, Scene);
			Assert.NotNull(server.GateSessionOf(id));
		}

		[Fact]
		public void TheStoreDeclinesAPurchaseAndThePlayerIsToldPaymentFailed()
		{
			Server();
			// Gives the store handler a player id when no login has taken place yet.
			if (UserInfoComponent.Instance.UserInfo == null)
			{
				UserInfoComponent.Instance.UserInfo = new UserInfo { NPlayerId = 10000001 };
			}
			GooglePaySDK pay = new GooglePaySDK();
			pay.InitSDK();
			Player.Frames(2);
			// The product is the Point of the first row of the shop config in the current
			// language's table.
			IConfig[] products = ETHotfix.Game.Scene.GetComponent<ConfigComponent>().GetAll(
				LanguageComponent.Instance.LanguageType == ELanguageType.EN ? typeof(GoogleShopConfig_EN) : typeof(GoogleShopConfig));
			string product = LanguageComponent.Instance.LanguageType == ELanguageType.EN ? ((GoogleShopConfig_EN)products[0]).Point : ((GoogleShopConfig)products[0]).Point;

			pay.Pay(product);
			Player.Frames(3);
			// The declined purchase is reported to the player as a tip within a few frames.
			Assert.Contains("Payment failed", Shown("Tip"));
		}

		[Fact]
		public void TheBanNoticeTellsForeverOrMinutes()
		{
			Server();
			FUIAccountBannedComponent banned = ETHotfix.Game.Scene.GetComponent<FUIAccountBannedComponent>();
			GComponent view = (GComponent)ETHotfix.Game.Scene.GetComponent<FUIComponent>().Get("AccountBanned").GObject;
			DateTime end = new DateTime(2030, 5, 17, 12, 0, 0, DateTimeKind.Utc);

			// Days of 1000 reads as a permanent ban. With Days 3 and Minute 30, the minutes are
			// shown instead of the days.
			banned.SetContentInfo(new RG2C_Kick { Type = 1, AccountId = 10000007, Days = 1000, Minute = 30, ForbiddenTime = end.Ticks });
			Assert.Equal("Account 10000007 is banned permanently", view.GetChild("contentText").text);
			banned.SetContentInfo(new RG2C_Kick { Type = 1, AccountId = 10000007, Days = 3, Minute = 30, ForbiddenTime = end.Ticks });
			Assert.Equal("Account 10000007 is banned for 30 minutes", view.GetChild("contentText").text);
		}

		[Fact]
		public void AKickSaysWhyByItsType()
		{
			Server();
			FUIHelper.CloseAllWindows();
			Session realm = Realm();
			MessageDispatcherComponent dispatcher = ETHotfix.Game.Scene.GetComponent<MessageDispatcherComponent>();
			ushort opcode = ETHotfix.Game.Scene.GetComponent<OpcodeTypeComponent>().GetOpcode(typeof(RG2C_Kick));
			// The message is dispatched as if the server had sent it on that session. Type 2 says
			// the account logged in on another device.
			dispatcher.Handle(realm, opcode, new RG2C_Kick { Type = 2 });
			Assert.Equal("Your account logged in on another device", Shown("Dialog"));
			// Another kind says its own message, after the dialog before it is closed.
			dispatcher.Handle(realm, opcode, new RG2C_Kick { Type = 5, Msg = "bye" });
			// A second kick doesn't replace the open dialog. Its message "bye" shows only after
			// the first dialog's button is clicked, which is called here without bubbling.
			Assert.Equal("Your account logged in on another device", Shown("Dialog"));
			GComponent dialog = Descendants(GRoot.inst).OfType<GComponent>().Last(c => c.name == "Dialog");
			Descendants(dialog).First(o => o.name == "quickPlayButton").onClick.Call();
			Player.RunUntil(() => Shown("Dialog") == "bye", 3000);
			FUIHelper.CloseAllWindows();
			realm.Dispose();
		}

		/// <summary>
		/// A loader whose progress the test sets by hand. It counts as finished at 100 or more, and
		/// its load completes at once.
		/// </summary>
		private class StepLoader : ILoader
		{
			public int Progress;

			public int GetProgress()
			{
				return this.Progress;
			}

			public bool IsFinished()
			{
				return this.Progress >= 100;
			}

			public ETTask LoadAsync()
			{
				return ETTask.CompletedTask;
			}
		}

		[Fact]
		public void TheLoadingScreenFollowsItsLoaderAndGoesWhenItIsDone()
		{
			Server();
			// After the init loading screen (which ends the loader's wait too).
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby, 30000);
			// Waits for the init loading screen to go, so the GameLoad window checked below is the
			// one added here.
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIComponent>().Get("InitLoad") == null, 10000);
			LoaderComponent loaders = ETHotfix.Game.Scene.GetComponent<LoaderComponent>();
			// A fresh completion source, so a completed task below can only come from this loading
			// screen.
			loaders.Tcs = new ETTaskCompletionSource();
			StepLoader loader = new StepLoader { Progress = 30 };
			// Adding the component shows the GameLoad window for the Room scene, driven by this
			// loader.
			ETHotfix.Game.Scene.AddComponent<FUIGameLoadComponent, ILoader, string>(loader, SceneType.Room);
			GComponent view = (GComponent)ETHotfix.Game.Scene.GetComponent<FUIComponent>().Get("GameLoad").GObject;
			GProgressBar bar = (GProgressBar)view.GetChild("LoadingProgress");
			// A tip of the scene's (here the common ones) shows while it loads.
			Assert.Contains(view.GetChild("tip").text, GameLoadHelper.GetTipByGameScene(SceneType.Room));

			System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
			// After about 3 seconds with the loader at 30, the bar has moved but not finished, and
			// the loaders' task is still open.
			Player.RunUntil(() => clock.ElapsedMilliseconds > 3000, 4000);
			Assert.InRange(bar.value, 1, 99.9);
			Assert.False(loaders.Tcs.Task.IsCompleted);

			// At 100 the loader counts as finished. The task completes, and both the component and
			// its window are gone.
			loader.Progress = 100;
			Player.RunUntil(() => loaders.Tcs.Task.IsCompleted, 5000);
			Assert.Null(ETHotfix.Game.Scene.GetComponent<FUIGameLoadComponent>());
			Assert.Null(ETHotfix.Game.Scene.GetComponent<FUIComponent>().Get("GameLoad"));
		}
	}
}
