/*
 * Builds and fills a help window: Awake creates a GatotHelp view, makes it full-screen and
 * centred, and adds it to FUIComponent, then fills its text. Init must run after CreateView
 * because it reads Main. It writes six vip_ values from one GameYaFenLimitConfig entry and a help
 * string into every child in the Help group.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatotHelpComponentAwakeSystem : AwakeSystem<FUIGatotHelpComponent>
	{
		public override void Awake(FUIGatotHelpComponent self)
		{
			self.Awake();
		}
	}

	public class FUIGatotHelpComponent : Window_Help
	{
		private FUIGatotHelp Main;
		
		public void Awake()
		{
			CreateView();
			Init();
		}

		private void CreateView()
		{
			var FUIScene = Game.Scene.GetComponent<FUIComponent>();
			Main = FUIGatotHelp.CreateInstance();
			Main.Name = "GatotHelp";
			Main.MakeFullScreenAndCenter();
			Window = Main.AddComponent<FUIWindowComponent>();
			SortingOrder = 5;
			IsAnim = true;
			FUIScene.Add(Main, false);
		}
		
		private void Init()
		{
			// Each of the six values passes through GoldHelper.ToAbbreviationNumber before it is
			// shown.
			GameYaFenLimitConfig data = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 180);
			Main.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(data.vip_1, true);
			Main.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(data.vip_2, true);
			Main.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(data.vip_3, true);
			Main.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(data.vip_4, true);
			Main.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(data.vip_5, true);
			Main.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(data.vip_6, true);
			// Only children whose group is the Help group get text, looked up by each child's own
			// name in LanguageComponent.
			for (int i = 0; i < Main.help.self.numChildren; i++)
			{
				if (Main.help.self.GetChildAt(i).group == Main.help.Help)
				{
					var obj = Main.help.self.GetChildAt(i);
					obj.text = LanguageComponent.Instance.GetHelpString(obj.name);
				}
			}
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(Main.BaseWindow);
		}
		
		public override void Dispose()
		{
			// The IsDisposed check keeps a second Dispose call from reaching base.Dispose again.
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();

		}
	}

}
