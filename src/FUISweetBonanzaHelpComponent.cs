/*
 * Builds the help window for this slot game. Awake first creates the view and registers it with
 * the UI component, then fills the bet-limit fields and help labels from config and language data.
 * Init reads Main, so CreateView must run before it.
 */
using FairyGUI;

namespace ETHotfix
{
    public class FUISweetBonanzaHelpComponent : Window_Help
    {
        FUISweetBonanzaHelp Main;

        public void Awake()
        {
            CreateView();
            Init();
        }

        #region 初始化
        void CreateView()
        {
            FUIComponent mFUIComponent = Game.Scene.GetComponent<FUIComponent>();

            //创建主界面
            Main = FUISweetBonanzaHelp.CreateInstance();
            Main.Name = "SweetBonanzaHelp";
            Main.MakeFullScreenAndCenter();

            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;

            IsAnim = true;

            mFUIComponent.Add(Main, false);
        }

        private void Init()
        {
            // Reads the bet-limit config entry with id 170 and shows each of its six VIP values as
            // abbreviated text.
            GameYaFenLimitConfig roomBaseConfig = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 170);
            Main.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(roomBaseConfig.vip_1, true);
            Main.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(roomBaseConfig.vip_2, true);
            Main.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(roomBaseConfig.vip_3, true);
            Main.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(roomBaseConfig.vip_4, true);
            Main.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(roomBaseConfig.vip_5, true);
            Main.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(roomBaseConfig.vip_6, true);

            // Only children in the Help group get text, and each label's text is looked up by its
            // own object name, so renaming a label changes which string it shows.
            for (int i = 0; i < Main.help.self.numChildren; i++)
            {
                if (Main.help.self.GetChildAt(i).group == Main.help.Help)
                {
                    var btn = Main.help.self.GetChildAt(i);
                    btn.text = LanguageComponent.Instance.GetHelpString(btn.name);
                }
            }
        }
        #endregion

        public override void SetBaseWindow()
        {
            // Hands the window's base object to the base class.
            SetBaseWindow(Main.BaseWindow);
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
