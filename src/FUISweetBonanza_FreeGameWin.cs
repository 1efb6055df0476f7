/*
 * Binds the free-game win popup, holding Main as a FUISweeBonanzaFreeWinMain wrapper, a skip
 * button wrapper and the show and exit transitions. ComponentFactory.Create passes the GObject
 * through the AwakeSystem to Awake, which registers this wrapper and creates both nested wrappers
 * from their named children. Both nested wrappers are separate entities owned here, so Dispose
 * disposes each before clearing the fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Framework system that forwards creation with a GObject into the component's Awake.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_FreeGameWinAwakeSystem : AwakeSystem<FUISweetBonanza_FreeGameWin, GObject>
    {
        public override void Awake(FUISweetBonanza_FreeGameWin self, GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUISweetBonanza_FreeGameWin : FUI
    {
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_FreeGameWin";

        public GComponent self;
        /// <summary>
        /// Unlike the raw Main component in the free-game-added popup, this Main is a wrapper
        /// entity that must be disposed.
        /// </summary>
        public FUISweeBonanzaFreeWinMain Main;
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

        public static FUISweetBonanza_FreeGameWin CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_FreeGameWin, GObject>(CreateGObject());
        }

        /// <summary>
        /// A callback-based create is turned into an awaitable task whose result is set once the
        /// wrapper is built.
        /// </summary>
        public static ETTask<FUISweetBonanza_FreeGameWin> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_FreeGameWin> tcs = new ETTaskCompletionSource<FUISweetBonanza_FreeGameWin>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_FreeGameWin, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_FreeGameWin Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_FreeGameWin, GObject>(go);
        }

        /// <summary>
        /// GObjectHelper is checked first so an object already bound keeps its wrapper, and the
        /// result is always marked as pooled.
        /// </summary>
        public static FUISweetBonanza_FreeGameWin GetFromPool(GObject go)
        {
            FUISweetBonanza_FreeGameWin component = GObjectHelper.Get<FUISweetBonanza_FreeGameWin>(go);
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

            // Blank names are replaced by the Id string, while explicit names are left untouched.
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                // Each nested wrapper is created from its child by name and binds in its own
                // Awake.
                this.Main = FUISweeBonanzaFreeWinMain.Create(com.GetChild("Main"));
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

            // The guard above ensures this teardown sequence runs at most once per instance.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            // Main is disposed before being nulled so its own registration is removed too.
            this.Main.Dispose();
this.Main = null;
// The skip button is likewise disposed first, since it is a separately created entity.
this.Btn_Skin.Dispose();
this.Btn_Skin = null;
this.show = null;
this.exit = null;
        }
    }
}
