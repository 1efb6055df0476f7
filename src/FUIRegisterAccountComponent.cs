/*
 * Drives the phone registration window. Awake builds the view, wires the buttons and compiles the
 * validation patterns. The send-code button requests an SMS code and starts a 60-second cooldown.
 * The finish button validates every field and hands the values to the login flow through the
 * shared LoginSaveInfo and LoginHelper.Code. The cooldown lives in disableTime and is polled by
 * WaitForRestartGetVerifyCode, which sets VerifyControl to 0 when a code can be sent and to 1
 * while counting down.
 */
using System;
using System.Text.RegularExpressions;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class FUIRegisterAccountComponent:Window_OneButton
	{
		private FUIRegisterAccount fuiRegisterAccount;
		private Regex regexAccount;
		private Regex regexPassword;
		private Regex regexVerifyCode;
		/// <summary>
		/// Starts one full gap in the past, so the first WaitForRestartGetVerifyCode call treats
		/// the cooldown as expired. RestartGetVerifyCodeTimeGap is already 60 here because static
		/// fields initialize before any instance field.
		/// </summary>
		private DateTime disableTime = System.DateTime.Now.AddSeconds(-RestartGetVerifyCodeTimeGap);
		private static readonly int RestartGetVerifyCodeTimeGap = 60;

		public string ConutryCode
		{
			// Drops the first character of the shown code, e.g. '+84' gives '84', which is later
			// joined to the number as '84-0912345678'.
			get { return fuiRegisterAccount.countryCodeText.text.Substring(1, fuiRegisterAccount.countryCodeText.text.Length - 1); }
		}

		public void Awake()
		{
			CreateView();
			fuiRegisterAccount.sendVerifyCodeButton.onClick.Add(OnClickSendVerifyCodeButton);
			fuiRegisterAccount.registerOverButton.onClick.Add(OnClickRegisterOverButton);
			regexVerifyCode = new Regex("^[0-9]{6}$");
			// Accepts 8 to 13 digits and nothing else. The password needs at least one digit and
			// one letter, within 8 to 20 characters of any kind.
			regexAccount = new Regex("^[0-9]{8,13}$");
			regexPassword = new Regex(@"^(?=.*\d)(?=.*[a-zA-Z]).{8,20}$");

			// Runs on open so the controller matches the current cooldown.
			WaitForRestartGetVerifyCode().Coroutine();

			fuiRegisterAccount.Btn_FBKeFu.onClick.Add(() =>
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
			});
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

			fuiRegisterAccount = FUIRegisterAccount.CreateInstance();
			fuiRegisterAccount.Name = "RegisterAccount";
			fuiRegisterAccount.MakeFullScreenAndCenter();

			Window = fuiRegisterAccount.AddComponent<FUIWindowComponent>();
			IsAnim = true;

			fuiComponent.Add(fuiRegisterAccount);
		}

		private void OnClickSendVerifyCodeButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (VerifyPhoneNum(fuiRegisterAccount.inputPhoneNumText.text))
			{
				// Sent without awaiting a reply; the result tip comes from the R2C_Phone_Sign
				// handler. Setting disableTime to now restarts the 60-second countdown.
				LoginHelper.RequestVerifyCodeAsync($"{ConutryCode}-{fuiRegisterAccount.inputPhoneNumText.text}", 1);
				disableTime = System.DateTime.Now;
				WaitForRestartGetVerifyCode().Coroutine();
			}
		}

		private void OnClickRegisterOverButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (VerifyFormat(fuiRegisterAccount.inputPhoneNumText.text, fuiRegisterAccount.inputverifyCodeText.text,
				fuiRegisterAccount.inputPassWordText.text, fuiRegisterAccount.surePassWordText.text))
			{
				LoginSaveInfo saveInfo = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;

				saveInfo.account = $"{ConutryCode}-{fuiRegisterAccount.inputPhoneNumText.text}";
				saveInfo.pwd = fuiRegisterAccount.inputPassWordText.text;
				// Registration goes through the FastLogin mode. The code in LoginHelper.Code is
				// sent as SignCode and cleared once the realm replies.
				saveInfo.loginSdkType = (int)LoginMode.FastLogin;
				LoginHelper.Code = fuiRegisterAccount.inputverifyCodeText.text;
				Game.Scene.GetComponent<LoginSdkComponent>().Login().Coroutine();
			}
		}

		public override void Show()
		{
			InitInput();
			base.Show();
		}

		private bool VerifyPhoneNum(string account)
		{
			if (string.IsNullOrEmpty(account))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneCantEmpty);
				return false;
			}

			if (!regexAccount.Match(account).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneFormatWrong);
				return false;
			}

			return true;
		}

		private bool VerifyFormat(string account, string verifyCode, string pwd, string surePwd)
		{
			// Checks run in a fixed order and stop at the first failure, each with its own tip:
			// empty fields, password equal to phone, mismatched confirmation, phone format,
			// six-digit code, then password format.
			if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(verifyCode) || string.IsNullOrEmpty(pwd) || string.IsNullOrEmpty(surePwd))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.RequiredFieldCantEmpty);
				return false;
			}

			if (pwd == account)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneCantEqualPassword);
				return false;
			}

			if (pwd != surePwd)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.TwoPasswordNoEqual);
				return false;
			}

			if (!regexAccount.Match(account).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneFormatWrong);
				return false;
			}

			if (!regexVerifyCode.Match(verifyCode).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.VerifyCodeFormatWrong);
				return false;
			}

			if (!regexPassword.Match(pwd).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
				return false;
			}

			return true;
		}

		private async ETTask WaitForRestartGetVerifyCode()
		{
			int totalSeconds = (int)(DateTime.Now - disableTime).TotalSeconds;
			if (totalSeconds >= RestartGetVerifyCodeTimeGap)
			{
				fuiRegisterAccount.VerifyControl.selectedIndex = 0;
				return;
			}

			fuiRegisterAccount.VerifyControl.selectedIndex = 1;
			// Polls every 100 ms; for example, 15 seconds after a send the title shows 45. The
			// loop ends once more than 60 whole seconds have passed, and the controller then
			// returns to 0.
			while (totalSeconds <= RestartGetVerifyCodeTimeGap)
			{
				await TimerComponent.Instance.WaitAsync(100);
				totalSeconds = (int)(DateTime.Now - disableTime).TotalSeconds;
				fuiRegisterAccount.countDownButton.title = TipLanguageId.WaitSendCountDown(RestartGetVerifyCodeTimeGap - totalSeconds);
			}

			fuiRegisterAccount.VerifyControl.selectedIndex = 0;
		}

		private void InitInput()
		{
			fuiRegisterAccount.inputPhoneNumText.text = "";
			fuiRegisterAccount.inputPassWordText.text = "";
			fuiRegisterAccount.inputverifyCodeText.text = "";
			fuiRegisterAccount.surePassWordText.text = "";
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiRegisterAccount.BaseWindow);
		}

		public override void OnOneButtonClick()
		{

		}
	}
}
