/*
 * Help window that fills in bet-limit labels and help texts when it is created. Awake builds the
 * view first, since Init writes into it, then Init reads one limit per VIP tier from config entry
 * 50 and each help text from the language component.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFFHelpComponentAwakeSystem : AwakeSystem<FUIFFFHelpComponent>
    {
        public override void Awake(FUIFFFHelpComponent self)
        {
            self.Awake();
        }
    }
    public class FUIFFFHelpComponent : Window_Help
    {
        private FUIFFFHelp fuihelp;
        public void Awake()
        {
            CreateView();
            Init();
        }
        
        private void Init()
        {
            GameYaFenLimitConfig config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig) , 50);
            // Each of the six VIP limits is shown in abbreviated form.
            fuihelp.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(config.vip_1, true);
            fuihelp.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(config.vip_2, true);
            fuihelp.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(config.vip_3, true);
            fuihelp.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(config.vip_4, true);
            fuihelp.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(config.vip_5, true);
            fuihelp.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(config.vip_6, true);

            // Only children in the Help group get text, looked up by the child's own name, so
            // renaming a child changes which string it shows.
            for (int i = 0; i < fuihelp.help.self.numChildren; i++)
            {
                if (fuihelp.help.self.GetChildAt(i).group == fuihelp.help.Help)
                {
                    var group = fuihelp.help.self.GetChildAt(i);
                    group.text = LanguageComponent.Instance.GetHelpString(group.name);
                }
            }
        }
        public void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuihelp = FUIFFFHelp.CreateInstance();
            fuihelp.Name = "FFFHelp";
            fuihelp.MakeFullScreenAndCenter();
            Window = fuihelp.AddComponent<FUIWindowComponent>();
            // Sorting order and open animation are set before the view is added to FUIComponent.
            SortingOrder = 5;
            IsAnim = true;
            fuiComponent.Add(fuihelp);
        }
        
        public override void Dispose()
        {
            if(this.IsDisposed)
                return;
            base.Dispose();
            fuihelp.Dispose();
            fuihelp = null;
        }
        
        public override void SetBaseWindow()
        {
            base.SetBaseWindow(fuihelp.BaseWindow);
        }
    }
}
