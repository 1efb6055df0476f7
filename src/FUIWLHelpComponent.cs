/*
 * Builds the help window, then fills six VIP bet-limit labels from the GameYaFenLimitConfig entry
 * with key 60, each in abbreviated form. It also gives every child in the Help group localized
 * text, looked up by the child's name. Dispose releases the base window first, then the view.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWLHelpComponentAwakeSystem : AwakeSystem<FUIWLHelpComponent>
    {
        public override void Awake(FUIWLHelpComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIWLHelpComponent : Window_Help
    {
        private FUIWLHelp fuihelp;

        public void Awake()
        {
            CreateView();
            Init();
        }

        private void Init()
        {
            // The config is fetched by key 60 and cast; Init must run after CreateView because it
            // writes into fuihelp.
            GameYaFenLimitConfig gameYaFenLimitConfig = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 60);
            fuihelp.help.YaFen.vip_1.text = gameYaFenLimitConfig.vip_1.ToAbbreviationNumber(true);
            fuihelp.help.YaFen.vip_2.text = gameYaFenLimitConfig.vip_2.ToAbbreviationNumber(true);
            fuihelp.help.YaFen.vip_3.text = gameYaFenLimitConfig.vip_3.ToAbbreviationNumber(true);
            fuihelp.help.YaFen.vip_4.text = gameYaFenLimitConfig.vip_4.ToAbbreviationNumber(true);
            fuihelp.help.YaFen.vip_5.text = gameYaFenLimitConfig.vip_5.ToAbbreviationNumber(true);
            fuihelp.help.YaFen.vip_6.text = gameYaFenLimitConfig.vip_6.ToAbbreviationNumber(true);
            // Children outside the Help group keep their text; for each match, its name is the key
            // passed to GetHelpString.
            for (int i = 0; i < fuihelp.help.self.numChildren; i++)
            {
                if (fuihelp.help.self.GetChildAt(i).group == fuihelp.help.Help)
                {
                    var go = fuihelp.help.self.GetChildAt(i);
                    go.text = LanguageComponent.Instance.GetHelpString(go.name);
                }
            }
        }

        public void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuihelp = FUIWLHelp.CreateInstance();
            fuihelp.Name = "WLHelp";
            fuihelp.MakeFullScreenAndCenter();
            Window = fuihelp.AddComponent<FUIWindowComponent>();
            // The sorting order and animation flag are set before the view is handed to
            // FUIComponent.
            SortingOrder = 5;
            IsAnim = true;
            fuiComponent.Add(fuihelp, false);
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
        /// Passes the view's BaseWindow to the base class overload.
        /// </summary>
        public override void SetBaseWindow()
        {
            SetBaseWindow(fuihelp.BaseWindow);
        }
    }
}
