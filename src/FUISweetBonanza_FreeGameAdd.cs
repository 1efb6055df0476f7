/*
 * Binds the free-game-added popup, exposing a plain Main component, a skip button wrapper and the
 * show and exit transitions. The AwakeSystem passes the GObject from ComponentFactory.Create into
 * Awake, which registers the wrapper and fetches the children by name. Only the button is a
 * separate entity here, so Dispose disposes it and merely drops the other references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Lets the framework call Awake with the GObject given to ComponentFactory.Create for this
    /// type.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_FreeGameAddAwakeSystem : AwakeSystem<FUISweetBonanza_FreeGameAdd, GObject>
    {
        public override void Awake(FUISweetBonanza_FreeGameAdd self, GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUISweetBonanza_FreeGameAdd : FUI
    {
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_FreeGameAdd";

        public GComponent self;
        /// <summary>
        /// Main is kept as a raw GComponent, not a wrapper, so Dispose only drops the reference.
        /// </summary>
        public GComponent Main;
        /// <summary>
        /// Bound to the child named Btn_Skin but typed as the skip-win button wrapper, so the field
        /// and child names must stay in step.
        /// </summary>
        public FUIBtn_SkipWin Btn_Skin;
        public Transition show;
        public Transition exit;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISweetBonanza_FreeGameAdd CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_FreeGameAdd, GObject>(CreateGObject());
        }

        /// <summary>
        /// The wrapper is created inside the creation callback, so the task result is already bound
        /// when awaiting code resumes.
        /// </summary>
        public static ETTask<FUISweetBonanza_FreeGameAdd> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_FreeGameAdd> tcs = new ETTaskCompletionSource<FUISweetBonanza_FreeGameAdd>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_FreeGameAdd, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_FreeGameAdd Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_FreeGameAdd, GObject>(go);
        }

        /// <summary>
        /// Reuses the existing registration for go when present and otherwise creates a new
        /// wrapper, marking either one as pooled.
        /// </summary>
        public static FUISweetBonanza_FreeGameAdd GetFromPool(GObject go)
        {
            FUISweetBonanza_FreeGameAdd component = GObjectHelper.Get<FUISweetBonanza_FreeGameAdd>(go);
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

            // A missing name becomes the Id as text, so Id 42 gives "42".
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                this.Main = (GComponent)com.GetChild("Main");
// The button wrapper binds to the child through its own Create, and this popup owns it until
// Dispose.
this.Btn_Skin = FUIBtn_SkipWin.Create(com.GetChild("Btn_Skin"));
this.show = com.GetTransition("show");
this.exit = com.GetTransition("exit");
            }


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Base teardown and the GObjectHelper removal come before the child is released.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.Main = null;
// The button entity is disposed explicitly because it was created separately in Awake.
this.Btn_Skin.Dispose();
this.Btn_Skin = null;
this.show = null;
this.exit = null;
        }
    }
}
