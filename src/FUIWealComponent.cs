/*
 * Runs the welfare window, which holds four child panels: tabs, sign-in, online reward and
 * collect-key. ShowView picks a page, initialises every panel and then shows the window. Close
 * goes through Level, which stops the online and collect-key panels and refreshes the lobby's
 * online-award and welfare red dots before hiding. The other public methods let outside code
 * refresh one panel together with its tab red dot.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWealComponentAwakeSystem : AwakeSystem<FUIWealComponent>
	{
		public override void Awake(FUIWealComponent self)
		{
			self.Awake();
		}
	}

	public class FUIWealComponent : BaseWindow
	{
		private FUIWeal fuiWeal;

		public Weal_TabComponent TabComponent { get; set; }

		public Weal_SignInComponent SignInComponent { get; set; }

		public Weal_OnlineComponent OnlineComponent;

		public CollectKeyComponent CollectKeyComponent;

		public void Awake()
		{
			CreateView();
			// The tab panel gets this window so its buttons can call SetSelectView.
			TabComponent = fuiWeal.AddComponent<Weal_TabComponent, FUIWeal_Tab, FUIWealComponent>(fuiWeal.WealTab, this);
			SignInComponent = fuiWeal.AddComponent<Weal_SignInComponent, FUIWeal_SignIn>(fuiWeal.SignIn_Component);
			OnlineComponent = fuiWeal.AddComponent<Weal_OnlineComponent, FUIWeal_Online>(fuiWeal.Online_Component);
			CollectKeyComponent = fuiWeal.AddComponent<CollectKeyComponent, FUICollectKey>(fuiWeal.CollectKey_Component);
			this.fuiWeal.closeButton.onClick.Add(this.OnClickCoseButton);
		}

		public void ShowView(EWeal_View view)
		{
			// The page is chosen before Init, so the controller already points at the requested
			// view while the panels fill in.
			SetSelectView(view);
			Init();
			Show();
		}

		public void Init()
		{
			TabComponent.Init();
			SignInComponent.Init();
			CollectKeyComponent.Init(true);
			OnlineComponent.Init();
		}

		public void RefreshOnlineState()
		{
			OnlineComponent.Init();
			TabComponent.SetOnlineState();
		}

		public void SetCollectKeyData(bool isShow = true)
		{
			CollectKeyComponent.SetData(isShow);
			TabComponent.SetCollectKeyState();
		}

		public void SetSelectView(EWeal_View view)
		{
			// The EWeal_View numeric value is used directly as the controller page index, so the
			// enum order must match the page order.
			fuiWeal.ViewControl.selectedIndex = (int)view;
		}

		private void CreateView()
		{
			var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiWeal = FUIWeal.CreateInstance();
			fuiWeal.Name = "Weal";
			fuiWeal.MakeFullScreenAndCenter();
			Window = fuiWeal.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			fuiComponent.Add(fuiWeal);
		}

		public void SignInSuccessCallBack()
		{
			SignInComponent.SignInSuccessCallBack();
			TabComponent.SetSignInState();
		}

		public void OnClickCoseButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Level();
		}

		public void Level()
		{
			OnlineComponent.Stop();
			this.CollectKeyComponent.Stop();
			// The ?. skips the refresh when the lobby top or lobby component is not in the scene.
			Game.Scene.GetComponent<FUILobbyTopComponent>()?.RefreshOnlineAward();
			Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshWealRedDot();
			Hide();
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiWeal.BaseWindow);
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
