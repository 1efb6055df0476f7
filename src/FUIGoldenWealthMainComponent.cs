/*
 * Builds the full-screen golden wealth window and hosts a GoldenWealthComponent that does the
 * content work. Awake creates the view first, then attaches that component to the root, passing
 * the GoldenWealth child as its awake argument. Show re-initialises the content before the base
 * window shows, and SetData passes server info straight through. Dispose releases the content
 * component before the base window.
 */
using ETModel;

namespace ETHotfix
{
       [ObjectSystem]
    public class FUIGoldenWealthMainComponentAwakeSystem : AwakeSystem<FUIGoldenWealthMainComponent>
    {
        public override void Awake(FUIGoldenWealthMainComponent self)
        {
            self.Awake();
        }
    }

    public class FUIGoldenWealthMainComponent : BaseWindow
    {
        private FUIGoldenWealthMain main;
        public GoldenWealthComponent GoldenWealthComponent;

        public void Awake()
        {
            // Must run first because it assigns main, which the next line dereferences when
            // attaching the content component.
            CreateView();
            this.GoldenWealthComponent = main.AddComponent<GoldenWealthComponent,FUIGoldenWealth>(main.GoldenWealth);
        }

        public override void Show()
        {
            // Resets the content every time the window opens, before base.Show displays it.
            this.GoldenWealthComponent.Init(false);
            base.Show();
        }

        public void SetData(MH2C_GoldenWealth_Info info)
        {
            this.GoldenWealthComponent.SetData(info);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            
            main = FUIGoldenWealthMain.CreateInstance();
            main.Name = "GoldenWealthMain";
            main.MakeFullScreenAndCenter();
            
            Window = main.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(main,false);
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(main.BaseWindow);
        }

        public override void Dispose()
        {
            // The IsDisposed guard makes a second Dispose call do nothing, so the child component
            // is never disposed twice.
            if (IsDisposed)
            {
                return;
            }
            this.GoldenWealthComponent.Dispose();
            base.Dispose();
        }
    }
}
