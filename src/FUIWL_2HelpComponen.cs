/*
 * Help window. CreateView builds the view, sets sorting order 5 and turns on the window animation
 * before registering it. Init fills six VIP bet-limit labels from a GameYaFenLimitConfig entry,
 * each shown as an abbreviated number. It then sets the text of every child in the Help group to
 * the localized string keyed by that child's name.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWL_2HelpComponentAwakeSystem : AwakeSystem<FUIWL_2HelpComponent>
    {
        public override void Awake(FUIWL_2HelpComponent self)
        {
            self.Awake();
        }
    }

    public class FUIWL_2HelpComponent : Window_Help
    {
        private FUIWL_2Help fuihelp;

        public void Awake()
        {
            CreateView();
            Init();
        }
        private void Init()
        {
            // Reads entry 90 of GameYaFenLimitConfig. If nothing is returned, the first label
            // assignment throws on the null config.
            GameYaFenLimitConfig config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 90);

            fuihelp.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(config.vip_1);
            fuihelp.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(config.vip_2);
            fuihelp.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(config.vip_3);
            fuihelp.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(config.vip_4);
            fuihelp.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(config.vip_5);
            fuihelp.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(config.vip_6);

            // Only children whose group is the Help group get text. The child's name is the
            // language key, so renaming a child in the view changes which string it shows.
            for (int i = 0; i < fuihelp.help.self.numChildren; i++)
            {
                if (fuihelp.help.self.GetChildAt(i).group == fuihelp.help.Help)
                {
                    GObject child = fuihelp.help.self.GetChildAt(i);
                    child.text = LanguageComponent.Instance.GetHelpString(child.name);
                }
            }
        }

        public void CreateView()
        {
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();
            fuihelp = FUIWL_2Help.CreateInstance();
            fuihelp.Name = "WL_2Help";
            fuihelp.MakeFullScreenAndCenter();
            Window = fuihelp.AddComponent<FUIWindowComponent>();
            // Both window settings are assigned before the view is handed to FUIComponent.
            SortingOrder = 5;
            IsAnim = true;
            component.Add(fuihelp, false);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            fuihelp.Dispose();
            fuihelp = null;
        }

        /// <summary>
        /// Hands the view's BaseWindow to the base class overload.
        /// </summary>
        public override void SetBaseWindow()
        {
            SetBaseWindow(fuihelp.BaseWindow);
        }
    }
}
