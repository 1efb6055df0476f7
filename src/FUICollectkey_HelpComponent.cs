/*
 * Builds a full-screen, animated help window from FUICollectkey_Help and adds it to FUIComponent.
 * Its help text is filled once, in Awake. Showing and hiding are inherited from Window_Help.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICollectkey_HelpComponentAwakeSystem: AwakeSystem<FUICollectkey_HelpComponent>
	{
		public override void Awake(FUICollectkey_HelpComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// Help page of the key collecting event; its text is filled once in Awake.
	/// </summary>
	public class FUICollectkey_HelpComponent: Window_Help
	{
		private FUICollectkey_Help Main;

		public void Awake()
		{
			this.CreateView();
			// The help text is looked up by the text object's name, so renaming that object in the
			// UI changes which string is shown.
			this.Main.Collectkey_Help.text = LanguageComponent.Instance.GetHelpString(this.Main.Collectkey_Help.name);
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			this.Main = FUICollectkey_Help.CreateInstance();
			Main.Name = "Collectkey_Help";
			this.Main.MakeFullScreenAndCenter();
			this.Window = this.Main.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			fuiComponent.Add(this.Main, false);
		}

		public override void SetBaseWindow()
		{
			this.SetBaseWindow(Main.BaseWindow.BaseWindow);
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
