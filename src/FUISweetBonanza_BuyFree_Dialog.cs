/*
 * Wraps the buy-free dialog component, holding its content as a FUIBuyFree_DialogMain wrapper
 * together with the t0 transition. ComponentFactory.Create passes the GObject through the
 * AwakeSystem to Awake. Awake registers this dialog in GObjectHelper and builds the main wrapper
 * from the child of the same name. Dispose then removes that registration and disposes main, which
 * this dialog owns.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Registered as a framework system so that Create with a GObject reaches the instance Awake.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_BuyFree_DialogAwakeSystem : AwakeSystem<FUISweetBonanza_BuyFree_Dialog, GObject>
    {
        public override void Awake(FUISweetBonanza_BuyFree_Dialog self, GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUISweetBonanza_BuyFree_Dialog : FUI
    {
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_BuyFree_Dialog";

        public GComponent self;
        public FUIBuyFree_DialogMain main;
        public Transition t0;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISweetBonanza_BuyFree_Dialog CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_BuyFree_Dialog, GObject>(CreateGObject());
        }

        /// <summary>
        /// The completion source bridges FairyGUI's callback-style async creation into an awaitable
        /// ETTask.
        /// </summary>
        public static ETTask<FUISweetBonanza_BuyFree_Dialog> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_BuyFree_Dialog> tcs = new ETTaskCompletionSource<FUISweetBonanza_BuyFree_Dialog>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_BuyFree_Dialog, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_BuyFree_Dialog Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_BuyFree_Dialog, GObject>(go);
        }

        /// <summary>
        /// Lookup comes before creation, so an object already bound to a dialog keeps that same
        /// wrapper, which is then marked as pooled.
        /// </summary>
        public static FUISweetBonanza_BuyFree_Dialog GetFromPool(GObject go)
        {
            FUISweetBonanza_BuyFree_Dialog component = GObjectHelper.Get<FUISweetBonanza_BuyFree_Dialog>(go);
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
                // With a null object, nothing is registered and main stays null.
                return;
            }

            GObject = go;

            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // The object must be a GComponent, or the cast throws before registration.
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                // main becomes a separate entity bound to the child named main, and this dialog
                // releases it in Dispose.
                this.main = FUIBuyFree_DialogMain.Create(com.GetChild("main"));
this.t0 = com.GetTransition("t0");
            }


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            // Disposing before nulling lets the nested entity run its own teardown first.
            this.main.Dispose();
this.main = null;
this.t0 = null;
        }
    }
}
