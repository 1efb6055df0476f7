/*
 * Shows a help popup whose body text comes from the language help table. The text is looked up by
 * the name of the text field.
 */
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMonthlyCardHelpComponentAwakeSystem : AwakeSystem<FUIMonthlyCardHelpComponent>
	{
		public override void Awake(FUIMonthlyCardHelpComponent self)
		{
			self.Awake();
		}
	}

	public class FUIMonthlyCardHelpComponent: Window_OneButton
	{
		private FUIMonthlyCardHelp MonthlyHelp;

		public void Awake()
		{
			CreateView();
		}

		public override void Show()
		{
			// The help text is fetched on every Show, so it follows the current language before
			// the base class displays the window.
			this.MonthlyHelp.MonthlyHelp.text = LanguageComponent.Instance.GetHelpString(this.MonthlyHelp.MonthlyHelp.name);
			base.Show();
		}

		public override void OnOneButtonClick()
		{
		}

		public override void SetBaseWindow()
		{
			// Hands the view's BaseWindow to Window_OneButton, which presumably wires up its
			// shared frame and button.
			base.SetBaseWindow(MonthlyHelp.BaseWindow);
		}

		private void CreateView()
		{
			FUIComponent gameObeComponent = Game.Scene.GetComponent<FUIComponent>();
			this.MonthlyHelp = FUIMonthlyCardHelp.CreateInstance();
			this.MonthlyHelp.Name = "MonthlyCardHelp";
			this.MonthlyHelp.MakeFullScreenAndCenter();
			this.Window = this.MonthlyHelp.AddComponent<FUIWindowComponent>();
			this.IsAnim = true;
			gameObeComponent.Add(this.MonthlyHelp, false);
		}

		public override void Dispose()
		{
			// Guards against a second dispose running base.Dispose again.
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
		}
	}
}
