/*
 * Runs the set-password window through three states of the state controller. State 0 takes and
 * checks a new password; states 1 and 2 afterwards show the player id and the chosen password. In
 * state 0 the single button validates the input and sends the request.
 * LoginHelper.RequesetSetPwdAsync handles the reply and calls SetPwdSuccess to switch state.
 */
using System.Text.RegularExpressions;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISetPasswordComponentAwakeSystem : AwakeSystem<FUISetPasswordComponent>
	{
		public override void Awake(FUISetPasswordComponent self)
		{
			self.Awake();
		}
	}

	public class FUISetPasswordComponent : Window_OneButton
	{
		private FUISetPassword fuiSetPwd;
		private Regex regexPassword;

		public void Awake()
		{
			CreateView();
			// Either branch needs 8 to 20 characters including a letter. The second branch needs
			// no digit, so a password made only of letters passes.
			regexPassword = new Regex(@"^(((?=.*\d)(?=.*[a-zA-Z]).{8,20})|((?=.*[a-zA-Z]).{8,20}))$");
			fuiSetPwd.NextRichText.onClickLink.Add(OnClickNext);
			
			fuiSetPwd.tip.text =TipLanguageId.Tip_SetPwdGetGold;
		}

		public override void Show()
		{
			InitInput();
			// Reopening always returns to the input state.
			fuiSetPwd.state.selectedIndex = 0;
			base.Show();
		}

		public void SetPwdSuccess(string pwd)
		{
			fuiSetPwd.OutputId.text = UserInfoComponent.Instance.UserInfo.NPlayerId.ToString();
			fuiSetPwd.OutputPassWord.text = pwd;
			if (UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet)
			{
				// State 2 is used when account verify info is already set, otherwise state 1. In
				// state 1 the button later opens the question setup window before hiding.
				fuiSetPwd.state.selectedIndex = 2;
			}
			else
			{
				fuiSetPwd.state.selectedIndex = 1;
			}
		}

		public void OnClickNext()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Hide();
		}

		private void InitInput()
		{
			fuiSetPwd.inputPassWordText.text = "";
			fuiSetPwd.surePassWordText.text = "";
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

			fuiSetPwd = FUISetPassword.CreateInstance();
			fuiSetPwd.Name = "SetPassword";
			fuiSetPwd.MakeFullScreenAndCenter();

			Window = fuiSetPwd.AddComponent<FUIWindowComponent>();
			IsAnim = true;

			fuiComponent.Add(fuiSetPwd);
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiSetPwd.BaseWindow);
		}

		public override void OnOneButtonClick()
		{
			if (fuiSetPwd.state.selectedIndex == 0)
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();

				string pwd = fuiSetPwd.inputPassWordText.text;
				string surePwd = fuiSetPwd.surePassWordText.text;
				// Whitespace-only input counts as empty.
				if (string.IsNullOrWhiteSpace(pwd) || string.IsNullOrWhiteSpace(surePwd))
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.RequiredFieldCantEmpty);
					return;
				}

				if (pwd != surePwd)
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.TwoPasswordNoEqual);
					return;
				}

				if (!regexPassword.Match(pwd).Success)
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
					return;
				}

				LoginHelper.RequesetSetPwdAsync(pwd).Coroutine();
			}
			else
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				if (!UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet)
				{
					Game.Scene.GetComponent<FUIQuestionSetComponent>().Show();
				}

				Hide();
			}
		}
	}
}
