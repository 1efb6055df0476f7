/*
 * Builds the pig-bank help window when the component awakes. CreateView makes the full-screen
 * FairyGUI view, sets the window's sorting order and animation flag, and registers the view with
 * FUIComponent. Init then fills in the per-VIP bet limits from config. It also fills in localized
 * text for every child in the Help group. Dispose releases the base window before the view, and
 * SetBaseWindow hands on the view's BaseWindow.
 */
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBankHelpComponentAwakeSystem : AwakeSystem<FUIPigBankHelpComponent>
    {
        public override void Awake(FUIPigBankHelpComponent self)
        {
            self.Awake();
        }
    }
    public class FUIPigBankHelpComponent : Window_Help
    {
        private FUIPigBankHelp fuihelp;

        public void Awake()
        {
            // CreateView must come first, because Init reads the fuihelp view that CreateView
            // creates.
            CreateView();
            Init();
        }
        private void CreateView()
        {
            FUIComponent FUI = Game.Scene.GetComponent<FUIComponent>();
            fuihelp = FUIPigBankHelp.CreateInstance();
            fuihelp.Name = "PigBankHelp";
            fuihelp.MakeFullScreenAndCenter();
            Window = fuihelp.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = true;
            FUI.Add(fuihelp, false);
        }
        private void Init()
        {
            // Looks up the GameYaFenLimitConfig entry with key 120. Each of its six vip values is
            // shown in abbreviated number form.
            GameYaFenLimitConfig gameYaFenLimit = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 120);
            fuihelp.help.YaFen.vip_1.text = gameYaFenLimit.vip_1.ToAbbreviationNumber();
            fuihelp.help.YaFen.vip_2.text = gameYaFenLimit.vip_2.ToAbbreviationNumber();
            fuihelp.help.YaFen.vip_3.text = gameYaFenLimit.vip_3.ToAbbreviationNumber();
            fuihelp.help.YaFen.vip_4.text = gameYaFenLimit.vip_4.ToAbbreviationNumber();
            fuihelp.help.YaFen.vip_5.text = gameYaFenLimit.vip_5.ToAbbreviationNumber();
            fuihelp.help.YaFen.vip_6.text = gameYaFenLimit.vip_6.ToAbbreviationNumber();
            // Only children whose group is the Help group get text. GetHelpString looks that text
            // up by the child's name, so a child's name must match its help key.
            for (int i = 0; i < fuihelp.help.self.numChildren; i++)
            {
                if (fuihelp.help.self.GetChildAt(i).group == fuihelp.help.Help)
                {
                    var child = fuihelp.help.self.GetChildAt(i);
                    child.text = LanguageComponent.Instance.GetHelpString(child.name);
                }
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // The view is disposed after the base window and then set to null, so later calls must
            // not use fuihelp.
            base.Dispose();
            fuihelp.Dispose();
            fuihelp = null;
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(fuihelp.BaseWindow);
        }
    }
}
