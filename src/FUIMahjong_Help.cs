/*
 * Builds the Mahjong help window. Awake creates a full-screen view, registers it with the UI
 * component at sorting order 5 with animation enabled, then fills in the per-VIP bet limits and
 * localized help text.
 */
using FairyGUI;
using FairyGUI.Utils;

using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public	class FUIMahjongHelpComponentAwakeSystem : AwakeSystem<FUIMahjongHelpComponent>
	{
		public override void Awake(FUIMahjongHelpComponent self)
		{
			self.Awake();
		}
	}

	public class FUIMahjongHelpComponent : Window_Help
	{
		private FUIMahjongHelp Main;
		public void Awake()
		{
			CreateView();
			Init();
		}

		private void CreateView()
		{
			FUIComponent Component_UI = Game.Scene.GetComponent<FUIComponent>();

			Main = FUIMahjongHelp.CreateInstance();
			Main.Name = "MahjongHelp";
			// MakeFullScreenAndCenter sizes the view to the screen before it is added to the UI
			// root.
			Main.MakeFullScreenAndCenter();

			Window = Main.AddComponent<FUIWindowComponent>();

			SortingOrder = 5;

			IsAnim = true;

			Component_UI.Add(Main);

		}

		private void Init()
		{
			// Reads the bet-limit config entry with id 190; each VIP level's limit is shown in
			// abbreviated form.
			GameYaFenLimitConfig gameYaFenLimitConfig = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 190);
			Main.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(gameYaFenLimitConfig.vip_1, true);
			Main.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(gameYaFenLimitConfig.vip_2, true);
			Main.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(gameYaFenLimitConfig.vip_3, true);
			Main.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(gameYaFenLimitConfig.vip_4, true);
			Main.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(gameYaFenLimitConfig.vip_5, true);
			Main.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(gameYaFenLimitConfig.vip_6, true);

			// Only children in the Help group get text, keyed by each child's own name, so adding
			// a text object to that group requires a matching help string.
			for (int i = 0; i < Main.help.self.numChildren; i++)
			{
				if (Main.help.self.GetChildAt(i).group == Main.help.Help)
				{
					var c = Main.help.self.GetChildAt(i);
					c.text = LanguageComponent.Instance.GetHelpString(c.name);
				}
			}

		}

		/// <summary>
		/// Hands the view's BaseWindow to the base class.
		/// </summary>
		public override void SetBaseWindow()
		{
			SetBaseWindow(Main.BaseWindow);
		}
		public override void Dispose()
		{
			if (IsDisposed)
				return;

			base.Dispose();
		}
	}
}
