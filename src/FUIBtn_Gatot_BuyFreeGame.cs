/*
 * Wraps a button resource from the Slots_Gatot@GatotGame package in an ET entity, so hotfix code
 * can reach its state controller and gold text field directly. CreateInstance, CreateInstanceAsync
 * and GetFromPool all end in ComponentFactory.Create. The framework hands that call's GObject to
 * the AwakeSystem and then to Awake, which binds the fields and registers the wrapper with
 * GObjectHelper. Dispose reverses the registration and drops the references.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIBtn_Gatot_BuyFreeGameAwakeSystem : AwakeSystem<FUIBtn_Gatot_BuyFreeGame, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_Gatot_BuyFreeGame self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIBtn_Gatot_BuyFreeGame: FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Btn_Gatot_BuyFreeGame";

        public FairyGUI.GButton self;
        public FairyGUI.Controller state;
        public FairyGUI.GTextField gold;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIBtn_Gatot_BuyFreeGame实例, 并自动查找组件
        /// </summary>
        public static FUIBtn_Gatot_BuyFreeGame CreateInstance()
        {
            return FUIBtn_Gatot_BuyFreeGame.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIBtn_Gatot_BuyFreeGame实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIBtn_Gatot_BuyFreeGame> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIBtn_Gatot_BuyFreeGame> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Gatot_BuyFreeGame>();
            // FairyGUI delivers the created object through a callback, and the completion source
            // turns that callback into an awaitable. The await resumes only after the callback has
            // wrapped the object.
            FUIBtn_Gatot_BuyFreeGame.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIBtn_Gatot_BuyFreeGame.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIBtn_Gatot_BuyFreeGame Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_Gatot_BuyFreeGame,FairyGUI.GObject>(go, false);
        }

        public static FUIBtn_Gatot_BuyFreeGame GetFromPool(FairyGUI.GObject go)
        {
            // Returns the wrapper that an earlier Awake registered for this same GObject, and
            // creates one only when none is found. Both paths set isFromFGUIPool.
            FUIBtn_Gatot_BuyFreeGame fui = GObjectHelper.Get<FUIBtn_Gatot_BuyFreeGame>(go);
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
            // An entity whose name is empty or only whitespace takes its Id as text, so Id 1001
            // becomes "1001".
            if(string.IsNullOrWhiteSpace(Name))
            {
               this.Name = Id.ToString();
            }
            // The explicit cast throws if the resource root is not a GButton. A GButton is a
            // GComponent, so asCom below returns this same object.
            this.self = (FairyGUI.GButton)this.GObject;

            GObjectHelper.Add(this.self, this);

            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                this.state = com.GetController("state");
                this.gold = (FairyGUI.GTextField)com.GetChild("gold");
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.state = null;
            this.gold = null;
        }
    }
}
