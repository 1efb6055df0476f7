/*
 * Wraps a component whose one bound child is a 3D loader named Kuang, giving code typed access to
 * it. ComponentFactory.Create triggers Awake through the AwakeSystem. Awake registers the root
 * with GObjectHelper and binds the child, and Dispose unregisters the root and clears both fields.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatotKuangAwakeSystem : AwakeSystem<FUIGatotKuang, FairyGUI.GObject>
    {
        public override void Awake(FUIGatotKuang self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatotKuang: FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "GatotKuang";

        public FairyGUI.GComponent self;
        public FairyGUI.GLoader3D Kuang;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIGatotKuang实例, 并自动查找组件
        /// </summary>
        public static FUIGatotKuang CreateInstance()
        {
            return FUIGatotKuang.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIGatotKuang实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIGatotKuang> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIGatotKuang> tcs = new ETModel.ETTaskCompletionSource<FUIGatotKuang>();
            // The object arrives in FairyGUI's callback. Wrapping it there and completing the
            // source lets callers simply await the instance.
            FUIGatotKuang.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIGatotKuang.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIGatotKuang Create(FairyGUI.GObject go)
        {
            // The GObject travels through the factory to the AwakeSystem, which passes it to
            // Awake.
            return ComponentFactory.Create<FUIGatotKuang,FairyGUI.GObject>(go, false);
        }

        public static FUIGatotKuang GetFromPool(FairyGUI.GObject go)
        {
            FUIGatotKuang fui = GObjectHelper.Get<FUIGatotKuang>(go);
            if (fui == null) 
            {
                fui = Create(go);
            }

            // The flag is set on both branches, so a wrapper first made by Create becomes
            // pool-owned once it passes through here.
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
            // The cast throws unless the root is a GComponent.
            this.self = (FairyGUI.GComponent)this.GObject;

            GObjectHelper.Add(this.self, this);

            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                // Kuang must be a GLoader3D, and any other child type makes this cast throw.
                this.Kuang = (FairyGUI.GLoader3D)com.GetChild("Kuang");
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            // Kuang is a plain FairyGUI object, not an entity, so its reference is only dropped.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.Kuang = null;
        }
    }
}
