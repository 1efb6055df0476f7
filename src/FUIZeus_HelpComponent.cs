/*
 * Builds the help window and fills its text once when created. Init reads the GameYaFenLimitConfig
 * entry fetched with key 150 and writes its six vip values in abbreviated form. It then sets every
 * child in the Help group to the localized help string keyed by that child's name. SetBaseWindow
 * passes this view's BaseWindow to the base class.
 */
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_HelpComponentAwakeSystem : AwakeSystem<FUIZeus_HelpComponent>
    {
        public override void Awake(FUIZeus_HelpComponent self)
        {
            self.Awake();
        }
    }

    public class FUIZeus_HelpComponent : Window_Help
    {
        private FUIZeusHelp Main;

        public void Awake()
        {
            CreateView();
            Init();
        }

        private void CreateView()
        {
            FUIComponent uIManagerComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIZeusHelp.CreateInstance();
            Main.Name = "ZeusHelp";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = true;
            uIManagerComponent.Add(Main, false);
        }

        private void Init()
        {
            // The cast expects Get to return a GameYaFenLimitConfig for this key.
            var limitConfig = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 150);
            Main.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(limitConfig.vip_1, true);
            Main.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(limitConfig.vip_2, true);
            Main.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(limitConfig.vip_3, true);
            Main.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(limitConfig.vip_4, true);
            Main.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(limitConfig.vip_5, true);
            Main.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(limitConfig.vip_6, true);
            // Only children whose group is the Help group get text, and the object name is the
            // lookup key. Adding a text object to that group therefore needs a matching help
            // string.
            for (int i = 0; i < Main.help.self.numChildren; i++)
            {
                if (Main.help.self.GetChildAt(i).group == Main.help.Help)
                {
                    GObject obj = Main.help.self.GetChildAt(i);
                    obj.text = LanguageComponent.Instance.GetHelpString(obj.name);
                }
            }
        }

        /// <summary>
        /// Supplies this view's BaseWindow to the base class.
        /// </summary>
        public override void SetBaseWindow()
        {
            SetBaseWindow(Main.BaseWindow);
        }


        public override void Dispose()
        {
            if(IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
