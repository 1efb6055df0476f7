/*
 * Builds the help window from the help view and shows localized text in it; its awake system calls
 * Awake when the component is created, and Awake creates the view before Init fills it. Init sets
 * each child in the Help group to the help string keyed by that child's name.
 */
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMmjlHelpComponentAwakeSystem : AwakeSystem<FUIMmjlHelpComponent>
    {
        public override void Awake(FUIMmjlHelpComponent self)
        {
            self.Awake();
        }
    }

    public class FUIMmjlHelpComponent : Window_Help
    {
        private FUIMMJL_Help fuihelp;

        public void Awake()
        {
            CreateView();
            Init();
        }

        private void CreateView()
        {
            FUIComponent figui = Game.Scene.GetComponent<FUIComponent>();
            fuihelp = FUIMMJL_Help.CreateInstance();
            fuihelp.Name = "MMJL_Help";
            fuihelp.MakeFullScreenAndCenter();
            // The window component and IsAnim are set before the view is added.
            Window = fuihelp.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            figui.Add(fuihelp, false);
        }

        /// <summary>
        /// Only children in the Help group get text; the rest keep what the view defines.
        /// </summary>
        private void Init()
        {
            // 帮助界面绑定数据
            for (int i = 0; i < fuihelp.help.self.numChildren; i++)
            {
                if (fuihelp.help.self.GetChildAt(i).group == fuihelp.help.Help)
                {
                    var item = fuihelp.help.self.GetChildAt(i);
                    item.text = LanguageComponent.Instance.GetHelpString(item.name);
                }
            }
        }

        /// <summary>
        /// Passes the view's BaseWindow to the base window setup.
        /// </summary>
        public override void SetBaseWindow()
        {
            SetBaseWindow(fuihelp.BaseWindow);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
