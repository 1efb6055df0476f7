/*
 * Second confirmation window for a gold gift. It shows the recipient and the amount, and uses the
 * user's gift-password settings to decide whether a six-digit pay code must be typed. ShowView
 * stores the amount and recipient, and the button click later sends them through
 * GiveGiftHelper.RequestSendAsync. SendSuccess is called after a successful send and hides both
 * this window and the first confirmation window.
 */
using System.Text.RegularExpressions;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGiveGiftSecondSureComponentAwakeSystem : AwakeSystem<FUIGiveGiftSecondSureComponent>
	{
		public override void Awake(FUIGiveGiftSecondSureComponent self)
		{
			self.Awake();
		}
	}
	public class FUIGiveGiftSecondSureComponent: Window_OneButton
	{

		private FUIGiveGiftSecondSure main;
		private Regex regexPwd;
		private long Gold;
		private M_Role_Base_Info localInfo;

		public void Awake()
		{
			CreateView();
			
			regexPwd = new Regex("^[0-9]{6}$");
			
			
			
		}

		/// <summary>
		/// Stores the recipient and amount before Init, because the button click reads these fields
		/// rather than the text on screen.
		/// </summary>
		public void ShowView(M_Role_Base_Info info, long gold)
		{
			Gold = gold;
			localInfo = info;
			main.PlayerInfo.text = info.Name + "  (ID:" + info.Id + ")";
			main.Gold.text = GoldHelper.ToAbbreviationNumber(gold, true);
			Init();
			base.Show();
		}

		/// <summary>
		/// Picks the state page. Page 0 is used when the gift password is not enabled (state other
		/// than 1). Page 2 is used when it is enabled, first-login verification is on and
		/// WhetherFirstVerify is already set. Page 1, which requires the code, covers every other
		/// case.
		/// </summary>
		private void Init()
		{
			main.inputText.text = "";
			if (UserInfoComponent.Instance.UserInfo.GiftPasswordState == 1)
			{
				if (UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify == 0)
				{
					main.State.selectedIndex = 1;
					return;
				}
				
				if (UserInfoComponent.Instance.WhetherFirstVerify)
				{
                    main.State.selectedIndex = 2;
                    return;
				}

                main.State.selectedIndex = 1;
			}
			else
			{
				main.State.selectedIndex = 0;
			}
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			main = FUIGiveGiftSecondSure.CreateInstance();
			main.Name = "GiveGiftSecondSure";
			main.MakeFullScreenAndCenter();
			IsAnim = true;
			Window = main.AddComponent<FUIWindowComponent>();
			fuiComponent.Add(main);
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Only page 1 validates the code. The other pages send the input text as it stands,
			// which Init has cleared to empty.
			if (main.State.selectedIndex == 1)
			{
				if (string.IsNullOrWhiteSpace(main.inputText.text))
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.pleaseInputPayCode);
					return;
				}

				if (!regexPwd.Match(main.inputText.text).Success)
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.GiveGiftPwdFormatWrong);
					return;
				}
			}
			GiveGiftHelper.RequestSendAsync(Gold, localInfo, main.inputText.text).Coroutine();
		}

		public void SendSuccess()
		{
			base.Hide();
			Game.Scene.GetComponent<FUIGiveGiftSureComponent>().Hide();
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
