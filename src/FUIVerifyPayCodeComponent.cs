/*
 * Window that asks for the current six-digit pay code before a change to pay-code settings. The
 * change type given to ShowView is stored. When the button passes its checks, that type and the
 * code are sent through PayCodeHelper.RequestChangVerifyStateAsync.
 */
using System.Text.RegularExpressions;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIVerifyPayCodeComponentAwakeSystem : AwakeSystem<FUIVerifyPayCodeComponent>
	{
		public override void Awake(FUIVerifyPayCodeComponent self)
		{
			self.Awake();
		}
	}
	public class FUIVerifyPayCodeComponent: Window_OneButton
	{
		private FUIVerifyPayCode main;
		private Regex regexPwd;
		/// <summary>
		/// Held between ShowView and the button click so the request carries the type the window
		/// was opened for.
		/// </summary>
		private ERequestChangeType RequestType;


		public void Awake()
		{
			CreateView();
			
			regexPwd = new Regex("^[0-9]{6}$");
		}

		public void ShowView(ERequestChangeType requestType)
		{
			RequestType = requestType;
			// ClosePassWord selects tip page 1, and any other type selects page 0.
			if (requestType == ERequestChangeType.ClosePassWord)
			{
				main.CloseTipControl.selectedIndex = 1;
			}
			else
			{
				main.CloseTipControl.selectedIndex = 0;
			}
			main.inputPassWordText.text  = "";
			base.Show();
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			main =  FUIVerifyPayCode.CreateInstance();
			main.Name = "VerifyPayCode";
			main.MakeFullScreenAndCenter();
			IsAnim = true;
			Window = main.AddComponent<FUIWindowComponent>();
			fuiComponent.Add(main);
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The text is checked for blanks and then the format. On failure only a tip appears
			// and the window stays open for another try.
			if (string.IsNullOrWhiteSpace(main.inputPassWordText.text))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.CantNull);
				return;
			}

			if (!regexPwd.Match(main.inputPassWordText.text).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GiveGiftPwdFormatWrong);
				return;
			}

			PayCodeHelper.RequestChangVerifyStateAsync(RequestType, main.inputPassWordText.text).Coroutine();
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
