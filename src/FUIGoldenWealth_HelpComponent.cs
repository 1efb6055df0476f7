/*
 * Builds the golden wealth help window and fills its text from the language table. Awake creates
 * the full-screen view and registers it with the scene's FUIComponent. Init then walks the root's
 * direct children. For each child whose group is the Help group, it replaces the text with the
 * help string looked up by that child's name.
 */
using ETModel;

namespace ETHotfix
{
       [ObjectSystem]
    public class FUIGoldenWealth_HelpComponentAwakeSystem : AwakeSystem<FUIGoldenWealth_HelpComponent>
    {
        public override void Awake(FUIGoldenWealth_HelpComponent self)
        {
            self.Awake();
        }
    }
    
    
    public class FUIGoldenWealth_HelpComponent : Window_Help
    {
        private FUIGoldenWealth_Help wealth_Help;
        public void Awake()
        {
            CreateView();
            Init();
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            wealth_Help = FUIGoldenWealth_Help.CreateInstance();
            wealth_Help.Name = "GoldenWealth_Help";
            wealth_Help.MakeFullScreenAndCenter();
            Window = wealth_Help.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(wealth_Help,false);
        }

        private void Init()
        {
            // Only direct children of the root are visited, and children outside the Help group
            // keep their designer text. A child's name is its lookup key, so renaming a node
            // changes which string it receives.
            for (int i = 0; i < wealth_Help.self.numChildren; i++)
            {
                if (wealth_Help.self.GetChildAt(i).group == wealth_Help.Help)
                {
                    FairyGUI.GObject obj = wealth_Help.self.GetChildAt(i);
                    obj.text = LanguageComponent.Instance.GetHelpString(obj.name);
                }
            }
        }
        
        public override void SetBaseWindow()
        {
            SetBaseWindow(wealth_Help.BaseWindow);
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
