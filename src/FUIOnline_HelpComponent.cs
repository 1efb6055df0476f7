/*
 * Builds the online reward help window when it awakes. Show reloads the help text on each call,
 * using the text field's name as the key for LanguageComponent.GetHelpString. The single button
 * does nothing extra. Dispose also disposes the view.
 */
using ETModel;
using static ETHotfix.MessageOpcode;

namespace ETHotfix
{
	public class FUIOnline_HelpComponent: Window_OneButton
	{
		private FUIOnline_Help Online_Help;

		public void Awake()
		{
			CreateView();
		}
		
		public override void Show()
		{
			Online_Help.Online_Help.text = LanguageComponent.Instance.GetHelpString(Online_Help.Online_Help.name);
			base.Show();
		}
		
		public override void OnOneButtonClick()
		{
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(Online_Help.BaseWindow);
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			Online_Help = FUIOnline_Help.CreateInstance();
			// nameof gives the view the name "Online_Help".
			Online_Help.Name = nameof(Online_Help);
			Online_Help.MakeFullScreenAndCenter();
			Window = Online_Help.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			
			fuiComponent.Add(Online_Help);
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			
			Online_Help.Dispose();
		}
	}
}
