/*
 * Builds the help window for the anonymous-state option: Awake creates the view, wraps it in an
 * animated window component, registers it with the UI manager, then fills in its text.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIAnonym_HelpComponentAwakeSystem: AwakeSystem<FUIAnonym_HelpComponent>
	{
		public override void Awake(FUIAnonym_HelpComponent self)
		{
			self.Awake();
		}
	}
	
	public class FUIAnonym_HelpComponent: Window_Help
	{
		private FUIAnonym_Help Main;
		
		public void Awake()
		{
			this.CreateView();
			
			this.Init();
		}

		private void Init()
		{
			// The help text is looked up by the text object's own name, so renaming that object in
			// the UI package changes which entry loads.
			this.Main.Anonym_Help.text = LanguageComponent.Instance.GetHelpString(this.Main.Anonym_Help.name);
		}
		
		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			this.Main  = FUIAnonym_Help.CreateInstance();
			Main.Name = "Anonym_Help";
			this.Main.MakeFullScreenAndCenter();	
			this.Window  = this.Main.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			fuiComponent.Add(this.Main,false);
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
