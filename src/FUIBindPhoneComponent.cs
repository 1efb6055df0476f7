/*
 * Bind-phone form. It checks the phone number, verification code and password against regexes and
 * shows a tip for the first rule that fails. It can request a verification code, which starts a
 * 60-second cooldown shown as a countdown. Submitting hands the values to
 * BindHelper.RequestBindPhoneAsync. The cooldown state is the shared disableTime field, which the
 * send handler resets and WaitForRestartGetVerifyCode polls. Awake must run before Show, because
 * Awake creates the view that every other member reads.
 */
using System;
using System.Text.RegularExpressions;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBindPhoneComponentAwakeSystem : AwakeSystem<FUIBindPhoneComponent>
	{
		public override void Awake(FUIBindPhoneComponent self)
		{
			self.Awake();
		}
	}
	public class FUIBindPhoneComponent: Window_OneButton
	{
		private FUIBindPhone fuiBindPhone;
		
		private Regex regexAccount;

		private Regex regexPassword;

		private Regex regexVerifyCode;
		
		//60秒重新获取验证码
		private static readonly  int  RestartGetVerifyCodeTimeGap = 60;

		/// <summary>
		/// The time starts 60 seconds in the past, so the first countdown check in Awake finds the
		/// cooldown over and enables the code button.
		/// </summary>
		private DateTime disableTime = DateTime.Now.AddSeconds(-RestartGetVerifyCodeTimeGap);
		
		
		public string ConutryCode
		{
			get
			{
				string strCountryCode = fuiBindPhone.countryCodeText.text;
				// The first character of the country-code label is dropped, for example "+86"
				// becomes "86". The label must not be empty, or Substring throws.
				return strCountryCode.Substring(1,strCountryCode.Length - 1);
			}
		}

		public void Awake()
		{
			CreateView();
			fuiBindPhone.sendVerifyCodeButton.onClick.Add(OnClickSendVerifyCodeButton);
			fuiBindPhone.bindOverButton.onClick.Add(OnClickBindOverButton);
			// The code must be exactly 6 digits. The phone must be 8 to 13 digits with no country
			// code. The password must be 8 to 20 characters with at least one digit and one
			// letter.
			this.regexVerifyCode = new Regex("^[0-9]{6}$");
			this.regexAccount = new Regex("^[0-9]{8,13}$");
			this.regexPassword = new Regex("^(?=.*\\d)(?=.*[a-zA-Z]).{8,20}$");
			WaitForRestartGetVerifyCode().Coroutine();

			fuiBindPhone.Btn_FBKeFu.onClick.Add(() =>
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
			});
		}
		
		private void CreateView()
		{
			FUIComponent uiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiBindPhone = FUIBindPhone.CreateInstance();
			fuiBindPhone.Name = "BindPhone";
			fuiBindPhone.MakeFullScreenAndCenter();
			Window = fuiBindPhone.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			uiComponent.Add(fuiBindPhone);
		}

		//获取验证码
		private void OnClickSendVerifyCodeButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (VerifyPhoneNum(fuiBindPhone.inputPhoneNumText.text))
			{
				// The number is sent as country code, a dash and the digits, for example
				// "86-13800000000". Only then is disableTime reset, which restarts the countdown.
				BindHelper.RequestVerifyCodeAsync(ConutryCode + '-' + fuiBindPhone.inputPhoneNumText.text, 2);
				disableTime = DateTime.Now;
				WaitForRestartGetVerifyCode().Coroutine();
			}
		}

		public override void Show()
		{
			// Each time the window opens, all four input fields are cleared.
			InitInput();
			base.Show();
		}

		//绑定手机
		private void OnClickBindOverButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// VerifyFormat checks in order for empty fields, a password equal to the phone,
			// mismatched passwords, then the three regexes. Only the first failure shows a tip.
			if (VerifyFormat(fuiBindPhone.inputPhoneNumText.text,fuiBindPhone.inputverifyCodeText.text,fuiBindPhone.inputPassWordText.text,fuiBindPhone.surePassWordText.text))
			{
				BindHelper.RequestBindPhoneAsync(ConutryCode + '-' + fuiBindPhone.inputPhoneNumText.text,
					fuiBindPhone.inputPassWordText.text, fuiBindPhone.inputverifyCodeText.text).Coroutine();
			}
		}
		
		//验证手机号的合法性
		private bool VerifyPhoneNum(string account)
		{
			if (string.IsNullOrEmpty(account))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneCantEmpty);
				return false;
			}
			if (!this.regexAccount.Match(account).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneFormatWrong);
				return false;
			}
			return true;
		}
		
		//验证提交的所有格式是否合法
		private bool VerifyFormat(string account,string verifyCode, string pwd, string surePwd)
		{
			if (string.IsNullOrEmpty(account)||string.IsNullOrEmpty(verifyCode)||string.IsNullOrEmpty(pwd)||string.IsNullOrEmpty(surePwd))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.RequiredFieldCantEmpty);
				return false;
			}
			// The comparison uses the bare digits, not the country-code form that is sent.
			if (pwd == account)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneCantEqualPassword);
				return false;
			}
			if (pwd!=surePwd)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.TwoPasswordNoEqual);
				return false;
			}
			if (!this.regexAccount.Match(account).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneFormatWrong);
				return false;
			}
			if (!this.regexVerifyCode.Match(verifyCode).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.VerifyCodeFormatWrong);
				return false;
			}
			if (!this.regexPassword.Match(pwd).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
				return false;
			}
			return true;
		}
		
		// 如果验证码已经重新发送则不用再记时
		private async ETTask WaitForRestartGetVerifyCode()
		{
			//0是可以获得，1是不可以获得
			int gap = (int) (DateTime.Now - disableTime).TotalSeconds;
			// The gap is in whole seconds since the last send. For example, 15 seconds after a
			// send the gap is 15, the button is disabled, and the title shows 45.
			if (gap >= RestartGetVerifyCodeTimeGap )
			{
				fuiBindPhone.VerifyControl.selectedIndex = 0;
				return;
			}

			fuiBindPhone.VerifyControl.selectedIndex = 1;
			
			// The gap is polled every 100 ms, and the title is updated until more than 60 seconds
			// have passed.
			while (gap <= RestartGetVerifyCodeTimeGap)
			{
				await ETModel.TimerComponent.Instance.WaitAsync(100L);
				gap =  (int) (DateTime.Now - disableTime).TotalSeconds;
				fuiBindPhone.countDownButton.title = TipLanguageId.WaitSendCountDown(RestartGetVerifyCodeTimeGap - gap);
			}
			fuiBindPhone.VerifyControl.selectedIndex = 0;
		}

		private void InitInput()
		{
			fuiBindPhone.inputPhoneNumText.text = "";
			fuiBindPhone.inputPassWordText.text = "";
			fuiBindPhone.inputverifyCodeText.text = "";
			fuiBindPhone.surePassWordText.text = "";
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiBindPhone.BaseWindow);
		}

		public override void OnOneButtonClick()
		{
		}
	}
}
