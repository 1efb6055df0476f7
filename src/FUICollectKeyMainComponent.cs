/*
 * Builds a full-screen, animated window from FUICollectKeyMain, registers it with FUIComponent,
 * and hands its inner Main view to a CollectKeyComponent. Show starts that component with
 * Init(true) before the base window shows. Hide stops it before the base window hides.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICollectKeyMainComponentAwakeSystem : AwakeSystem<FUICollectKeyMainComponent>
	{
		public override void Awake(FUICollectKeyMainComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// The key-collecting page as a window of its own, opened from a game's menu: the page of
	/// CollectKeyComponent in CollectKeyMain's frame.
	/// </summary>
	public class FUICollectKeyMainComponent : BaseWindow
	{
		private FUICollectKeyMain Main;

		private CollectKeyComponent collectKeyComponent;

		public void Awake()
		{
			FUIComponent uiComponent = Game.Scene.GetComponent<FUIComponent>();
			Main = FUICollectKeyMain.CreateInstance();
			Main.Name = "CollectKeyMain";
			Main.MakeFullScreenAndCenter();
			Window = Main.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			uiComponent.Add(Main);
			// The component is woken with Main.Main as its only argument, which reaches its awake
			// system through Awake<P1>.
			collectKeyComponent = Main.AddComponent<CollectKeyComponent, FUICollectKey>(Main.Main);
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(Main.BaseWindow);
		}

		public override void Show()
		{
			collectKeyComponent.Init(true);
			base.Show();
		}

		public override void Hide()
		{
			collectKeyComponent.Stop();
			base.Hide();
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			Main?.Dispose();
			Main = null;
		}
	}
}
