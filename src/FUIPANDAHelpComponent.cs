/*
 * Builds and fills the panda help window. CreateView makes the FUIPANDAHelp view, wraps it in a
 * FUIWindowComponent with sorting order 5 and animation on, and registers it with FUIComponent.
 * Init then writes the six VIP bet limits from the GameYaFenLimitConfig entry with id 100 as
 * abbreviated numbers. It also replaces the text of every child in the Help group with the
 * localized help string keyed by that child's name. Awake must run CreateView before Init, because
 * Init reads the view it creates.
 */
using FairyGUI;

namespace ETHotfix
{
    public class FUIPANDAHelpComponent : Window_Help
    {
        private FUIPANDAHelp fuihelp;

        public void Awake()
        {
            CreateView();
            this.Init();
        }

        private void CreateView()
        {
            FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
            this.fuihelp = FUIPANDAHelp.CreateInstance();
            this.fuihelp.Name = "PANDAHelp";
            this.fuihelp.MakeFullScreenAndCenter();
            this.Window = this.fuihelp.AddComponent<FUIWindowComponent>();
            this.SortingOrder = 5;
            this.IsAnim = true;
            ui.Add(this.fuihelp, false);
        }


        private void Init()
        {
            var config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 100);
            
            this.fuihelp.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(config.vip_1, true);
            this.fuihelp.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(config.vip_2, true);
            this.fuihelp.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(config.vip_3, true);
            this.fuihelp.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(config.vip_4, true);
            this.fuihelp.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(config.vip_5, true);
            this.fuihelp.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(config.vip_6, true);
            var count = this.fuihelp.help.self.numChildren;
            for (int i = 0; i < count; i++)
            {
                // Children are matched by reference to the Help group object, so only members of
                // that one group get localized text; other children keep their own text.
                if (this.fuihelp.help.self.GetChildAt(i).group == this.fuihelp.help.Help)
                {
                    var cell = this.fuihelp.help.self.GetChildAt(i);
                    // The lookup key is the child's name, so renaming a child in the UI package
                    // changes which help string it shows.
                    cell.text = LanguageComponent.Instance.GetHelpString(cell.name);
                }
            }
        }


       

        public override void Dispose()
        {
            // Dispose can be called more than once; the guard stops a second call from reaching
            // the view, which is null after the first call.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            this.fuihelp.Dispose();
            this.fuihelp = null;
        }

        public override void SetBaseWindow()
        {
            // Hands the view's own BaseWindow to the base class.
            base.SetBaseWindow(this.fuihelp.BaseWindow);
        }
    }
}
