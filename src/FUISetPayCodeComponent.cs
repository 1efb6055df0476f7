/*
 * Window for setting a new six-digit pay code. Show clears both fields, and the button sends the
 * code through PayCodeHelper.RequestSetPayCodeAsync once VerifyPwd accepts it. The awake system
 * runs Awake, which builds the view and compiles the digit pattern that VerifyPwd uses.
 */
using System.Text.RegularExpressions;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISetPayCodeComponentAwakeSystem : AwakeSystem<FUISetPayCodeComponent>
	{
		public override void Awake(FUISetPayCodeComponent self)
		{
			self.Awake();
		}
	}
	public class FUISetPayCodeComponent: Window_OneButton
	{
		private FUISetPayCode main;
		private Regex regexPwd;

		public void Awake()
		{
			CreateView();
			
			regexPwd = new Regex("^[0-9]{6}$");
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			main =  FUISetPayCode.CreateInstance();
			main.Name = "SetPayCode";
			main.MakeFullScreenAndCenter();
			IsAnim = true;
			Window = main.AddComponent<FUIWindowComponent>();
			fuiComponent.Add(main);
		}

		public override void Show()
		{
			// Both fields are cleared on every show so an earlier entry is never resubmitted.
			main.inputPassWordText.text  = main.surePassWordText.text = "";
			base.Show();
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (VerifyPwd(main.inputPassWordText.text, main.surePassWordText.text))
			{
                PayCodeHelper.RequestSetPayCodeAsync(main.inputPassWordText.text).Coroutine();
			}
		}

		/// <summary>
		/// Checks for blanks, then a mismatch, then the format, and shows one tip for the first
		/// failure only. The text is not trimmed here, so " 123456" fails the pattern.
		/// </summary>
		private bool VerifyPwd(string firstPwd, string surePwd)
		{
			
			if (string.IsNullOrWhiteSpace(firstPwd) || string.IsNullOrWhiteSpace(surePwd))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
				return false;
			}

			if (firstPwd != surePwd)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.TwoPasswordNoEqual);
				return false;
			}
			
			if (!regexPwd.Match(firstPwd).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GiveGiftPwdFormatWrong);
				return false;
			}

			return true;
		}

        public override void SetBaseWindow()
        {
            SetBaseWindow(main.BaseWindow);
        }

		public override void Dispose()
		{
			if (IsDisposed) return;
			
			base.Dispose();
		}
		
	}
}
