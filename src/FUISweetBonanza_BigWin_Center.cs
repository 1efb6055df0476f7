/*
 * Binds the center part of the big-win display and exposes its state controller and its show
 * transition. FUISweetBonanza_BigWin.Awake creates it from the child named main, and that
 * wrapper's Dispose disposes it. The static creators also allow it to be built on its own. The
 * AwakeSystem forwards the GObject from ComponentFactory.Create to Awake, which registers the
 * wrapper for GetFromPool lookups. Dispose reverses that registration and clears both fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Routes creation with a GObject argument to this component's Awake through the framework's
    /// system registration.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_BigWin_CenterAwakeSystem : AwakeSystem<FUISweetBonanza_BigWin_Center, GObject>
    {
        public override void Awake(FUISweetBonanza_BigWin_Center self, GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUISweetBonanza_BigWin_Center : FUI
    {
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_BigWin_Center";

        public GComponent self;

        public Controller state;
        public Transition show;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISweetBonanza_BigWin_Center CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_BigWin_Center, GObject>(CreateGObject());
        }

        /// <summary>
        /// Creation finishes in FairyGUI's callback rather than synchronously, and the returned
        /// task resolves with the wrapper once it is built.
        /// </summary>
        public static ETTask<FUISweetBonanza_BigWin_Center> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_BigWin_Center> tcs = new ETTaskCompletionSource<FUISweetBonanza_BigWin_Center>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_BigWin_Center, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_BigWin_Center Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_BigWin_Center, GObject>(go);
        }

        /// <summary>
        /// A fresh wrapper is created only when GObjectHelper holds none for go, and isFromFGUIPool
        /// is set true on both paths.
        /// </summary>
        public static FUISweetBonanza_BigWin_Center GetFromPool(GObject go)
        {
            FUISweetBonanza_BigWin_Center component = GObjectHelper.Get<FUISweetBonanza_BigWin_Center>(go);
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
                return;
            }

            GObject = go;

            // Only a null, empty or whitespace Name is replaced, so a name assigned before Awake
            // is kept.
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                // Controller and transition lookups go by exact name, so these fields end up null
                // if the names differ in the package.
                this.state = com.GetController("state");
this.show = com.GetTransition("show");
            }


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // The parent's Dispose reaches here, and the guard above makes any second call return
            // immediately.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.state = null;
this.show = null;
        }
    }
}
