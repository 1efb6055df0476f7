/*
 * Runs the welfare tab bar. Each of the three buttons plays a click sound and switches the main
 * window's page. Init sets every red dot, where RedDotControl index 1 shows the dot and 0 hides
 * it. The main window calls the single-state setters again after a sign-in, an online refresh or a
 * collect-key change.
 */
namespace ETHotfix
{
	[ObjectSystem]
	public class Weal_TabComponentAwakeSystem : AwakeSystem<Weal_TabComponent, FUIWeal_Tab, FUIWealComponent>
	{
		public override void Awake(Weal_TabComponent self, FUIWeal_Tab a, FUIWealComponent b)
		{
			self.Awake(a, b);
		}
	}

	public class Weal_TabComponent : Component
	{
		private FUIWeal_Tab Weal_Tab;
		private FUIWealComponent mainView;

		public void Awake(FUIWeal_Tab weal_Tab, FUIWealComponent main)
		{
			Weal_Tab = weal_Tab;
			mainView = main;
			Weal_Tab.Btn_SignIn.self.onClick.Add(OnClickSignInButton);
			Weal_Tab.Btn_OnLine.self.onClick.Add(OnClickOnlineButton);
			Weal_Tab.Btn_CollectKey.self.onClick.Add(OnClickCollectKeyButton);
		}

		public void Init()
		{
			SetSignInState();
			SetOnlineState();
			SetCollectKeyState();
		}

		public void SetSignInState()
		{
			// The dot shows while the user has not signed in today.
			Weal_Tab.Btn_SignIn.RedDotControl.selectedIndex = UserInfoComponent.Instance.UserInfo.IsSignIn ? 0 : 1;
		}

		public void OnClickSignInButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			mainView.SetSelectView(EWeal_View.SignIn);
		}

		public void OnClickCollectKeyButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			mainView.SetSelectView(EWeal_View.CollectKey);
		}

		public void OnClickOnlineButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			mainView.SetSelectView(EWeal_View.OnLine);
		}

		public void SetOnlineState()
		{
			// The online dot needs both remaining online rewards above zero and an award that can
			// be claimed now.
			if (UserInfoComponent.Instance.OnlineRemainTimes > 0 && UserInfoComponent.Instance.GetWhetherCanGetOnlineAward())
			{
				Weal_Tab.Btn_OnLine.RedDotControl.selectedIndex = 1;
			}
			else
			{
				Weal_Tab.Btn_OnLine.RedDotControl.selectedIndex = 0;
			}
		}

		public void SetCollectKeyState()
		{
			// The dot follows ActivityInfoComponent's collect-key red-dot check.
			if (ActivityInfoComponent.Instance.IsCollecyKeyRedDot())
			{
				Weal_Tab.Btn_CollectKey.RedDotControl.selectedIndex = 1;
			}
			else
			{
				Weal_Tab.Btn_CollectKey.RedDotControl.selectedIndex = 0;
			}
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
