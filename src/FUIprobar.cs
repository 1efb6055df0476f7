/*
 * Wraps a component from the GameLoad package and exposes its probar image. Creation paths end in
 * ComponentFactory.Create. Awake binds the root and the image and registers the root with
 * GObjectHelper, and Dispose unregisters it and clears both fields.
 */
namespace ETHotfix
{
    public sealed class FUIprobar: FUI
    {
        /// <summary>
        /// CreateObject and CreateObjectAsync look up this package name, so the GameLoad package,
        /// not the slot package, supplies this resource.
        /// </summary>
        public const string UIPackageName = "GameLoad";
        public const string UIResName = "probar";

        public FairyGUI.GComponent self;
        public FairyGUI.GImage probar;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIprobar实例, 并自动查找组件
        /// </summary>
        public static FUIprobar CreateInstance()
        {
            return FUIprobar.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIprobar实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIprobar> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIprobar> tcs = new ETModel.ETTaskCompletionSource<FUIprobar>();
            // Creation is split between FairyGUI's callback and the completion source. The
            // returned task finishes once the callback has wrapped go.
            FUIprobar.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIprobar.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIprobar Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIprobar,FairyGUI.GObject>(go, false);
        }

        public static FUIprobar GetFromPool(FairyGUI.GObject go)
        {
            FUIprobar fui = GObjectHelper.Get<FUIprobar>(go);
            if (fui == null) 
            {
                fui = Create(go);
            }

            // The pool-owned flag is set whether the wrapper was found or newly made.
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

            GObjectHelper.Add(this.self, this);

            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                // The child named probar must be a GImage, or this cast throws.
                this.probar = (FairyGUI.GImage)com.GetChild("probar");
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            // A repeated Dispose returns at the IsDisposed check and never reaches GObjectHelper
            // again.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.probar = null;
        }
    }
}
