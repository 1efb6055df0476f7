/*
 * Opens the Star Light Princess help window and fills in its text. Awake first builds and
 * registers the view. Init then writes the GameYaFenLimitConfig record with id 160 into six VIP
 * labels and sets the text of each Help-group child from the language lookup, keyed by the child's
 * name.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincessHelpComponentAwakeSystem : AwakeSystem<FUIStarLightPrincessHelpComponent>
    {
        public override void Awake(FUIStarLightPrincessHelpComponent self)
        {
            self.Awake();
        }
    }
    public class FUIStarLightPrincessHelpComponent : Window_Help
    {
        private FUIStarLightPrincessHelp Main;

        public void Awake()
        {
            // CreateView must run first because Init writes into the Main instance that it
            // creates.
            CreateView();
            Init();
        }

        private void CreateView()
        {
            FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIStarLightPrincessHelp.CreateInstance();
            Main.Name = "StarLightPrincessHelp";
            Main.MakeFullScreenAndCenter();
            this.Window = Main.AddComponent<FUIWindowComponent>();
            this.SortingOrder = 5;
            this.IsAnim = true;
            ui.Add(Main, false);
        }

        private void Init()
        {
            GameYaFenLimitConfig Config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 160);
            // Each VIP limit is shown in abbreviated form through GoldHelper.ToAbbreviationNumber,
            // with its flag set to true.
            Main.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(Config.vip_1, true);
            Main.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(Config.vip_2, true);
            Main.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(Config.vip_3, true);
            Main.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(Config.vip_4, true);
            Main.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(Config.vip_5, true);
            Main.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(Config.vip_6, true);

            for (int i = 0; i < Main.help.self.numChildren; i++)
            {
                // Only children in the Help group are filled, so the other parts of the panel keep
                // their authored text.
                if (Main.help.self.GetChildAt(i).group == Main.help.Help)
                {
                    GObject item = Main.help.self.GetChildAt(i);
                    // The object name is the lookup key, so renaming a child in the UI package
                    // changes which help string it receives.
                    item.text = LanguageComponent.Instance.GetHelpString(item.name);
                }
            }
        }

        public override void SetBaseWindow()
        {
            this.SetBaseWindow(Main.BaseWindow);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
