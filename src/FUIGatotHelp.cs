/*
 * Wraps a composite component whose root holds two child components, each with its own wrapper.
 * Awake builds the BaseWindow and help wrappers from the named children by calling their Create
 * methods, so one FUIGatotHelp entity owns two nested entities. Dispose removes the root's
 * registration and then disposes both nested wrappers.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatotHelpAwakeSystem : AwakeSystem<FUIGatotHelp, FairyGUI.GObject>
    {
        public override void Awake(FUIGatotHelp self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatotHelp: FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "GatotHelp";

        public FairyGUI.GComponent self;
        public FUIWindow_Help BaseWindow;
        public FUIGatotHelp_Content help;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIGatotHelp实例, 并自动查找组件
        /// </summary>
        public static FUIGatotHelp CreateInstance()
        {
            return FUIGatotHelp.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIGatotHelp实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIGatotHelp> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIGatotHelp> tcs = new ETModel.ETTaskCompletionSource<FUIGatotHelp>();
            // The callback both wraps the object and completes the task, so awaiting callers get a
            // fully bound instance.
            FUIGatotHelp.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIGatotHelp.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIGatotHelp Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatotHelp,FairyGUI.GObject>(go, false);
        }

        public static FUIGatotHelp GetFromPool(FairyGUI.GObject go)
        {
            FUIGatotHelp fui = GObjectHelper.Get<FUIGatotHelp>(go);
            if (fui == null) 
            {
                fui = Create(go);
            }

            // isFromFGUIPool is set even when a fresh wrapper had to be created.
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {

            if (null == go)
            {
                return;
            }

            this.GObject = go;
            if(string.IsNullOrWhiteSpace(Name))
            {
               this.Name = Id.ToString();
            }
            this.self = (FairyGUI.GComponent)this.GObject;

            // GObjectHelper.Add pairs the root with this wrapper, and GetFromPool relies on that
            // pairing.
            GObjectHelper.Add(this.self, this);

            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                // Nested wrappers are built with Create, not GetFromPool, so they are not flagged
                // as pool-owned.
                this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
                this.help = FUIGatotHelp_Content.Create(com.GetChild("help"));
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            // Dispose expects Awake to have bound both children. It calls Dispose on BaseWindow
            // and help directly, before clearing them.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.BaseWindow.Dispose();
            this.BaseWindow = null;
            this.help.Dispose();
            this.help = null;
        }
    }
}
