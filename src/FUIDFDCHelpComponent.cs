/*
 * Builds the help window and fills its text. It sets the six VIP bet-limit labels from config
 * entry 40 and gives every child in the Help group a localized help string. Awake has to call
 * CreateView before Init, because Init reads fuihelp, which only CreateView assigns. Dispose
 * returns early when already disposed; otherwise it runs the base disposal and then releases the
 * view.
 */
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDCHelpComponentAwakeSystem : AwakeSystem<FUIDFDCHelpComponent>
    {
        public override void Awake(FUIDFDCHelpComponent self)
        {
            self.Awake();
        }
    }

    public class FUIDFDCHelpComponent : Window_Help
    {
        FUIDFDCHelp fuihelp;

        public void Awake()
        {
            CreateView();

            Init();
        }

        void Init()
        {
            // The six values are shortened through ToAbbreviationNumber before display; a missing
            // entry 40 would make the first field access throw.
            GameYaFenLimitConfig config = (GameYaFenLimitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameYaFenLimitConfig), 40);

            fuihelp.help.YaFen.vip_1.text = GoldHelper.ToAbbreviationNumber(config.vip_1);
            fuihelp.help.YaFen.vip_2.text = GoldHelper.ToAbbreviationNumber(config.vip_2);
            fuihelp.help.YaFen.vip_3.text = GoldHelper.ToAbbreviationNumber(config.vip_3);
            fuihelp.help.YaFen.vip_4.text = GoldHelper.ToAbbreviationNumber(config.vip_4);
            fuihelp.help.YaFen.vip_5.text = GoldHelper.ToAbbreviationNumber(config.vip_5);
            fuihelp.help.YaFen.vip_6.text = GoldHelper.ToAbbreviationNumber(config.vip_6);

            // Only children in the Help group are changed, and each child's own name is the lookup
            // key, so renaming a child in the UI package changes which help string it shows.
            for (int i = 0; i < fuihelp.help.self.numChildren; i++)
            {
                if (fuihelp.help.self.GetChildAt(i).group == fuihelp.help.Help)
                {
                    var obj = fuihelp.help.self.GetChildAt(i);

                    obj.text = LanguageComponent.Instance.GetHelpString(obj.name);
                }
            }
        }

        public  void CreateView()
        {
            var fuicomponent = Game.Scene.GetComponent<FUIComponent>();

            fuihelp = FUIDFDCHelp.CreateInstance();

            fuihelp.Name = "DFDCHelp";

            fuihelp.MakeFullScreenAndCenter();

            Window = fuihelp.AddComponent<FUIWindowComponent>();

            SortingOrder = 5;
            IsAnim = true;
            fuicomponent.Add(fuihelp);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // A second Dispose call returns at the IsDisposed check, so fuihelp is disposed and
            // nulled at most once.
            base.Dispose();

            fuihelp.Dispose();
            fuihelp = null;
        }

        public override void SetBaseWindow()
        {
            // Hands the view's BaseWindow to the base class overload.
            SetBaseWindow(fuihelp.BaseWindow);
        }
    }
}
