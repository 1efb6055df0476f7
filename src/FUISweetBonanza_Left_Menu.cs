/*
 * Binds the left menu, which holds two button wrappers for buying and upgrading free games. The
 * AwakeSystem forwards the GObject from ComponentFactory.Create to Awake, which registers the menu
 * in GObjectHelper and creates each button wrapper from its named child. Dispose removes the
 * registration and disposes both buttons, which this menu owns.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Hooks this component type into the framework so Create with a GObject triggers the instance
    /// Awake.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_Left_MenuAwakeSystem : AwakeSystem<FUISweetBonanza_Left_Menu, GObject>
    {
        public override void Awake(FUISweetBonanza_Left_Menu self, GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUISweetBonanza_Left_Menu : FUI
    {
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_Left_Menu";

        public GComponent self;
        public FUIBtn_SweetBonanza_BuyFreeGame Btn_BuyFree;
        public FUIBtn_SweetBonanza_UpFreeGame Btn_UpFree;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISweetBonanza_Left_Menu CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_Left_Menu, GObject>(CreateGObject());
        }

        /// <summary>
        /// The task resolves only when FairyGUI finishes asynchronous creation and the callback
        /// builds the wrapper.
        /// </summary>
        public static ETTask<FUISweetBonanza_Left_Menu> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_Left_Menu> tcs = new ETTaskCompletionSource<FUISweetBonanza_Left_Menu>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_Left_Menu, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_Left_Menu Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_Left_Menu, GObject>(go);
        }

        /// <summary>
        /// Creation happens only when no wrapper is registered for go, and isFromFGUIPool is set on
        /// whichever instance is returned.
        /// </summary>
        public static FUISweetBonanza_Left_Menu GetFromPool(GObject go)
        {
            FUISweetBonanza_Left_Menu component = GObjectHelper.Get<FUISweetBonanza_Left_Menu>(go);
            if (component == null)
            {
                component = Create(go);
            }

            component.isFromFGUIPool = true;
            return component;
        }

        public void Awake(GObject go)
        {
            if (go == null)
            {
                // A null object leaves both button fields null.
                return;
            }

            GObject = go;

            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // The cast requires a GComponent and throws otherwise, before any registration.
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                // Each button wrapper is created from the child with the matching name and is
                // owned by this menu until Dispose.
                this.Btn_BuyFree = FUIBtn_SweetBonanza_BuyFreeGame.Create(com.GetChild("Btn_BuyFree"));
this.Btn_UpFree = FUIBtn_SweetBonanza_UpFreeGame.Create(com.GetChild("Btn_UpFree"));
            }


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Base teardown runs before the registration is removed and the children are released.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            // Both buttons are separate entities, so each is disposed before its reference is
            // dropped.
            this.Btn_BuyFree.Dispose();
this.Btn_BuyFree = null;
this.Btn_UpFree.Dispose();
this.Btn_UpFree = null;
        }
    }
}
