/*
 * Runs the settings window: music and sound toggles, support and policy links, account switching,
 * language choice, and switching between normal and hidden player state. Awake builds the window,
 * wires the buttons and sets the toggles from the current mute flags and web config. Show
 * refreshes the state button from the stored PlayerState before opening. A confirmed state switch
 * goes to SettingHelper.RequestPlayerStateAsync, which refreshes this window on success.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISettingComponentAwakeSystem: AwakeSystem<FUISettingComponent>
	{
		public override void Awake(FUISettingComponent self)
		{
			self.Awake();
		}
	}
	
	public class FUISettingComponent: Window_OneButton
	{
		/// <summary>
		/// Indices of the LanguageButtonControl controller; show reveals the language buttons.
		/// </summary>
		private enum ELanguageButtonControl
		{
			hide = 0,
			show = 1
		}

		private FUISetting fuiSetting;

		public void Awake()
		{
			this.CreateView();

			this.fuiSetting.musicButton.onClick.Add(this.OnClickMusicButton);
			this.fuiSetting.soundButton.onClick.Add(this.OnClickSoundfButton);
			this.fuiSetting.kefuButton.onClick.Add(this.OnClickKefuButton);
			this.fuiSetting.changAccountButton.onClick.Add(this.OnClickChangeAccountButton);

			this.fuiSetting.playerAgreeButton.onClick.Add(this.OnClickProtoclButton);
			this.fuiSetting.privacyButton.onClick.Add(this.OnClickPolicyButton);
			
			// 初始化「音乐」「声效」「语言」的值
			this.fuiSetting.musicButton.selected = !MusicSoundComponent.Instance.MusicMute;
			this.fuiSetting.soundButton.selected = !MusicSoundComponent.Instance.SoundMute;
			this.SetFUISound();
			this.fuiSetting.versionText.text = "V:" + WebConfigComponent.Instance.WebConfig.Version;
			this.fuiSetting.CN_Button.onClick.Add(() => { OnClickCNButton(); });
			this.fuiSetting.ID_Button.onClick.Add(() => { OnClickIDButton(); });
			this.fuiSetting.EN_Button.onClick.Add(() => { OnClickENButton(); });

			this.fuiSetting.changStateButton.self.onClick.Add(this.OnClickChangeStateButton);
			this.fuiSetting.Btn_ChangeState_Help.onClick.Add(this.OnClickChangeStateHelpButton);

			// The language buttons are revealed only when the web config's LanguageChange is 0;
			// otherwise the controller stays at its default index.
			if (WebConfigComponent.Instance.WebConfig.LanguageChange == 0)
			{
				fuiSetting.LanguageButtonControl.selectedIndex = (int)ELanguageButtonControl.show;
			}
		}
		
		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			this.fuiSetting = FUISetting.CreateInstance();
			fuiSetting.Name = "Setting";
			this.fuiSetting.MakeFullScreenAndCenter();
			this.Window  = this.fuiSetting.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			fuiComponent.Add(this.fuiSetting,false);
		}

		public void OnClickMusicButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The toggle's selected state is read after the click has changed it, so mute is set
			// to its inverse.
			MusicSoundComponent.Instance.MusicMute = !this.fuiSetting.musicButton.selected;
		}
		
		public void OnClickSoundfButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			MusicSoundComponent.Instance.SoundMute = !this.fuiSetting.soundButton.selected;
			// SetFUISound mirrors the sound toggle onto FairyGUI's own UI sounds.
			this.SetFUISound();
		}
		
		public void OnClickKefuButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
		}
		
		public void OnClickNoticeButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.EventSystem.Run("ShowView_Info");
			Hide();
		}
		
		public void OnClickChangeAccountButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<LoginSdkComponent>().Logout();
			Hide();
		}
		
		public void OnClickCNButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Saves the choice under the Language key before quitting the app; the ID and EN
			// handlers do the same with their own values.
			PlayerPrefsComponent.Instance.Save("Language", (int) ELanguageType.CN);
			ApplicationHelper.Quit();
			this.Hide();
		}
		
		public void OnClickIDButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			PlayerPrefsComponent.Instance.Save("Language", (int) ELanguageType.ID);
			ApplicationHelper.Quit();
			this.Hide();
		}
		
		public void OnClickENButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			PlayerPrefsComponent.Instance.Save("Language", (int) ELanguageType.EN);
			ApplicationHelper.Quit();
			this.Hide();
		}

		private void SetFUISound()
		{
			if (this.fuiSetting.soundButton.selected)
			{
				GRoot.inst.EnableSound();
			}
			else
			{
				GRoot.inst.DisableSound();
			}
		}

		public override void Show()
		{
			RefreshChangeButtonState();
			base.Show();
		}

		public void RefreshChangeButtonState()
		{
			// The controller index is the PlayerState value itself, so its pages must follow the
			// EPlayerState numbering.
			fuiSetting.changStateButton.state.selectedIndex = UserInfoComponent.Instance.UserInfo.PlayerState;
		}

		private void OnClickChangeStateHelpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIAnonym_HelpComponent>().Show();
		}

		private void OnClickChangeStateButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Switching is refused inside a game scene, before any count or VIP check runs.
			if (Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.Tip_InGameCantOpen_HideInfo);
				return;
			}
			
			// Hidden players can always ask to go back to Normal. With no switches left a
			// different dialog text is shown, but confirming sends the same request.
			if (UserInfoComponent.Instance.UserInfo.PlayerState == (int)EPlayerState.Hide)
			{
				if (UserInfoComponent.Instance.UserInfo.CanSwitchPlayerStateNum <= 0)
				{
					FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.Dialog_AnonymOnlyOnce,
						() => { SettingHelper.RequestPlayerStateAsync((int) EPlayerState.Normal).Coroutine(); },true);
					return;
				}
				FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.Dialog_ChangePlayerState_ShowInfo,
					() => { SettingHelper.RequestPlayerStateAsync((int) EPlayerState.Normal).Coroutine(); },true);
			}
			else
			{
				// Going hidden needs at least one remaining switch and VIP level 4 or higher; the
				// dialog shows the remaining count.
				if (UserInfoComponent.Instance.UserInfo.CanSwitchPlayerStateNum <= 0)
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.Tip_HideInfo_Times_NoEnough);
					return;
				}

				if (VIPHelper.GetVipLv() < 4)
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.Tip_NoUnLock_HideInfo);
					return;
				}
				
				FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.Dialog_ChangePlayerState_HideInfo(UserInfoComponent.Instance.UserInfo.CanSwitchPlayerStateNum),
					() => { SettingHelper.RequestPlayerStateAsync((int) EPlayerState.Hide).Coroutine();},true);
			}
		}

		public void OnClickProtoclButton()
		{
			ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.ServiceProvisionsUrl);
		}
		
		public void OnClickPolicyButton()
		{
			ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.PrivacyAgreementUrl);
		}
		public override void SetBaseWindow()
		{
			this.SetBaseWindow(this.fuiSetting.BaseWindow);
		}

		public override void OnOneButtonClick()
		{
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
		}
	}
}
