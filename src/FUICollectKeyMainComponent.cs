using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICollectKeyMainComponentAwakeSystem: AwakeSystem<FUICollectKeyMainComponent>
	{
		public override void Awake(FUICollectKeyMainComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// The key-collecting window a game scene opens from its tool menu: the page of
	/// CollectKeyComponent in a window of its own.
	/// </summary>
	public class FUICollectKeyMainComponent: BaseWindow
	{
		private FUICollectKeyMain Main;

		public CollectKeyComponent CollectKeyComponent;

		public void Awake()
		{
			CreateView();
			CollectKeyComponent = Main.AddComponent<CollectKeyComponent, FUICollectKey>(Main.Main);
		}

		private void CreateView()
		{
			FUIComponent uiComponent = Game.Scene.GetComponent<FUIComponent>();
			Main = FUICollectKeyMain.CreateInstance();
			Main.Name = "CollectKeyMain";
			Main.MakeFullScreenAndCenter();
			Window = Main.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			uiComponent.Add(Main);
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(Main.BaseWindow);
		}

		public override void Show()
		{
			CollectKeyComponent.Init(true);
			base.Show();
		}

		public override void Hide()
		{
			CollectKeyComponent.Stop();
			base.Hide();
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			Game.Scene.GetComponent<FUIComponent>()?.Remove(Main.Name);
		}
	}
}
