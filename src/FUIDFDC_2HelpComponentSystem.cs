/*
 * Builds the DFDC_2 help window and fills in its text. Awake creates the full-screen view and
 * registers it with FUIComponent at sorting order 5. Init then writes six VIP labels from one
 * GameYaFenLimitConfig row and puts localized text on each element grouped under Help.
 * SetBaseWindow passes the help view's base window to the Window_Help base class.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDC_2HelpComponentAwakeSystem : AwakeSystem<FUIDFDC_2HelpComponent>
    {
        public override void Awake(FUIDFDC_2HelpComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// DFDC_2帮助界面组件
    /// </summary>
    public class FUIDFDC_2HelpComponent : Window_Help
    {
        private FUIDFDC_2Help fuihelp;
        public void Awake()
        {
            // Init must follow CreateView, since it writes into fuihelp.
            CreateView();
            Init();
        }

        //创建界面  
        public void CreateView()
        {
            var fui = Game.Scene.GetComponent<FUIComponent>();
            fuihelp = FUIDFDC_2Help.CreateInstance();
            fuihelp.Name = "DFDC_2Help";
            fuihelp.MakeFullScreenAndCenter();
            base.Window = fuihelp.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = true;
            fui.Add(fuihelp);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Only row 70 is read; its vip_1 to vip_6 fields fill the six labels in the same
            // order.
            GameYaFenLimitConfig configlost = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 70);
            fuihelp.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(configlost.vip_1, true);
            fuihelp.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(configlost.vip_2, true);
            fuihelp.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(configlost.vip_3, true);
            fuihelp.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(configlost.vip_4, true);
            fuihelp.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(configlost.vip_5, true);
            fuihelp.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(configlost.vip_6, true);
            // Elements are matched by group membership, not by name, so adding a text element to
            // the Help group is enough to get it localized, with its name as the lookup key.
            for (int i = 0; i < fuihelp.help.self.numChildren; i++)
            {
                if (fuihelp.help.self.GetChildAt(i).group == fuihelp.help.Help)
                {
                    var elem = fuihelp.help.self.GetChildAt(i);
                    elem.text = LanguageComponent.Instance.GetHelpString(elem.name);
                }
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // The view is released after the base class disposes, then the field is nulled.
            fuihelp.Dispose();
            fuihelp = null;
        }

        public override void SetBaseWindow()
        {
            base.SetBaseWindow(fuihelp.BaseWindow);
        }
    }
}
