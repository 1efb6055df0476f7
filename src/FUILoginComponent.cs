/*
 * Builds the main login screen and routes each login choice. Apple, guest and Facebook set
 * loginSdkType on LoginSaveInfo and start LoginSdkComponent.Login; the account and ID buttons open
 * their own windows instead. Each of these handlers first checks that choseButton is selected, and
 * otherwise shows the CheckProtocol tip. Awake also sets the version label, shows the Apple button
 * only on iOS, and may show the update notice.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the framework's awake call to the component's own Awake.
	/// </summary>
	[ObjectSystem]
	public class FUILoginComponentAwakeSystem : AwakeSystem<FUILoginComponent>
	{
		public override void Awake(FUILoginComponent self)
		{
			self.Awake();
		}
	}

	public class FUILoginComponent : Component
	{
		private FUILogin fuiLogin;

		public void Awake()
		{
			CreateView();
			fuiLogin.accountButton.onClick.Add(OnClickAccountLogin);
			fuiLogin.appleButton.onClick.Add(OnClickAppleIDLogin);
			fuiLogin.fackBookButton.onClick.Add(OnClickFaceBookLogin);
			fuiLogin.guestButton.onClick.Add(OnClickGuestLogin);
			fuiLogin.protocolText.onClickLink.Add(OnClickProtocol);
			fuiLogin.idLoginButton.onClick.Add(OnClickIDLoginButton);
			fuiLogin.noticeButton.onClick.Add(() =>
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				Game.EventSystem.Run(EventIdType.ShowView_Info);
			});
			
			fuiLogin.keFuButton.onClick.Add(() =>
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
			});

			fuiLogin.versionText.text = "V:" + WebConfigComponent.Instance.WebConfig.Version;
			// Apple login is offered only when Define.IsIos is true.
			fuiLogin.appleButton.visible = Define.IsIos;
			ShowUpdateNotice();
		}
		
		private void ShowUpdateNotice()
		{
			bool isLogLogin = UserInfoComponent.Instance.LoginWhetherPopupUpdateNotice;
			// Shows the notice only when the config's UpdateContentState is 0 and the flag is
			// still false. Setting the flag afterwards stops later calls from showing it again
			// while the flag stays true.
			if (WebConfigComponent.Instance.WebConfig.UpdateContentState==0&& isLogLogin == false)
			{
				Game.Scene.GetComponent<FUIUpdateNoticeComponent>().Show();
				UserInfoComponent.Instance.LoginWhetherPopupUpdateNotice = true;
			}
		}
		
		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			
			fuiLogin = FUILogin.CreateInstance();
			fuiLogin.Name = "Login";
			fuiLogin.MakeFullScreenAndCenter();
			
			fuiComponent.Add(fuiLogin, true);
		}
		
		/// <summary>
		/// Removes the view by the name set in CreateView, so the two names must match.
		/// </summary>
		public static void RemoveView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiComponent.Remove("Login");
		}

		private void OnClickAppleIDLogin()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (CheckIsAgreeProtocol())
			{
				Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo.loginSdkType = (int) ELoginServiceType.Apple;
				Game.Scene.GetComponent<LoginSdkComponent>().Login().Coroutine();
			}
			else
			{
				ShowTip();
			}
		}
		
		private void OnClickIDLoginButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (CheckIsAgreeProtocol())
			{
				// Opens the ID window through its scene component, whereas the account button
				// opens the phone window through an event.
				Game.Scene.GetComponent<FUIIDLoginComponent>().Show();
			}
			else
			{
				ShowTip();
			}
		}
		
		private void OnClickGuestLogin()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (CheckIsAgreeProtocol())
			{
				Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo.loginSdkType = (int) ELoginServiceType.Guest;
				Game.Scene.GetComponent<LoginSdkComponent>().Login().Coroutine();
			}
			else
			{
				ShowTip();
			}
		}

		private void OnClickFaceBookLogin()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (CheckIsAgreeProtocol())
			{
				Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo.loginSdkType = (int) ELoginServiceType.Fackbook;
				Game.Scene.GetComponent<LoginSdkComponent>().Login().Coroutine();
			}
			else
			{
				ShowTip();
			}
		}

		public void OnClickAccountLogin() // 按钮
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (CheckIsAgreeProtocol())
			{
				Game.EventSystem.Run(EventIdType.ShowView_PhoneLogin);
			}
			else
			{
				ShowTip();
			}
		}

		private void ShowTip()
		{
			FUITipComponent.Instance.ShowView(TipLanguageId.CheckProtocol);
		}

		/// <summary>
		/// The selected state of choseButton stands for agreement to the protocol, and every login
		/// handler tests it.
		/// </summary>
		private bool CheckIsAgreeProtocol()
		{
			return fuiLogin.choseButton.selected;
		}
		
		private void OnClickProtocol(EventContext context)
		{
			// The link data picks the document; any value other than "protocol" or "policy" does
			// nothing.
			string eventData = context.data.ToString();

			if (eventData == "protocol")
			{
				ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.ServiceProvisionsUrl);
			}

			if (eventData == "policy")
			{
				ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.PrivacyAgreementUrl);
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			// Base teardown runs first, then the view is removed by name; the IsDisposed check
			// prevents a second removal.
			RemoveView();
			
		}
	}
}
