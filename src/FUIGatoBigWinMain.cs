/*
 * Wraps a display component from the slot game's UI package, giving code typed access to its state
 * controller, its top loader and its center image. Creation goes through ComponentFactory.Create,
 * which leads the framework to the AwakeSystem and then to Awake. Awake casts the root, registers
 * it with GObjectHelper and binds the three children. Dispose unregisters the root and nulls each
 * reference.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatoBigWinMainAwakeSystem : AwakeSystem<FUIGatoBigWinMain, FairyGUI.GObject>
    {
        public override void Awake(FUIGatoBigWinMain self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatoBigWinMain: FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "GatoBigWinMain";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller state;
        public FairyGUI.GLoader top;
        public FairyGUI.GImage center;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIGatoBigWinMain实例, 并自动查找组件
        /// </summary>
        public static FUIGatoBigWinMain CreateInstance()
        {
            return FUIGatoBigWinMain.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIGatoBigWinMain实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIGatoBigWinMain> CreateInstanceAsync(Entity domain)
        {
            // Same pattern as the synchronous path, except that FairyGUI builds the object
            // asynchronously and the object is wrapped inside the callback.
            ETModel.ETTaskCompletionSource<FUIGatoBigWinMain> tcs = new ETModel.ETTaskCompletionSource<FUIGatoBigWinMain>();
            FUIGatoBigWinMain.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIGatoBigWinMain.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIGatoBigWinMain Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatoBigWinMain,FairyGUI.GObject>(go, false);
        }

        public static FUIGatoBigWinMain GetFromPool(FairyGUI.GObject go)
        {
            // A hit in GObjectHelper means Awake already ran for go, so no second entity is built
            // for it.
            FUIGatoBigWinMain fui = GObjectHelper.Get<FUIGatoBigWinMain>(go);
            if (fui == null) 
            {
                fui = Create(go);
            }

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
            // The root must be a GComponent or this cast throws InvalidCastException. A null go
            // never reaches this line because of the early return.
            this.self = (FairyGUI.GComponent)this.GObject;

            GObjectHelper.Add(this.self, this);

            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                this.state = com.GetController("state");
                // Each child cast throws if the named child has a different type, so in the
                // package top must stay a loader and center an image.
                this.top = (FairyGUI.GLoader)com.GetChild("top");
                this.center = (FairyGUI.GImage)com.GetChild("center");
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            // Only the root is unregistered. The children were never added to GObjectHelper, so
            // their fields are just dropped.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.state = null;
            this.top = null;
            this.center = null;
        }
    }
}
