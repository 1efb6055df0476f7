/*
 * Presents the big-win overlay as an entity. It holds a state controller, the graphs bigWin_lower,
 * bigWin_mid and bigWin_high, the WinText field, two nested wrappers, and transitions for showing,
 * looping and exiting. The AwakeSystem hands the GObject from ComponentFactory.Create to Awake,
 * which caches these children by name and registers the wrapper in GObjectHelper. main and
 * Btn_SkipWin are separate entities built through their own Create methods, so this wrapper owns
 * them. Dispose tears those two down before clearing its other references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// The ObjectSystem attribute lets the framework find this hook for FUISweetBonanza_BigWin
    /// components created with a GObject argument.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_BigWinAwakeSystem : AwakeSystem<FUISweetBonanza_BigWin, GObject>
    {
        /// <summary>
        /// Only forwards to the instance Awake, which keeps the binding logic on the component
        /// itself.
        /// </summary>
        public override void Awake(FUISweetBonanza_BigWin self, GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUISweetBonanza_BigWin : FUI
    {
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_BigWin";

        public GComponent self;

        public Controller state;
        public GGraph bigWin_lower;
        public GGraph bigWin_mid;
        public GGraph bigWin_high;
        public FUISweetBonanza_BigWin_Center main;
        public GTextField WinText;
        public FUIBtn_SkipWin Btn_SkipWin;
        public Transition show_bottom;
        public Transition loop_bottom;
        public Transition exit;
        public Transition show_center;
        public Transition loop_center;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISweetBonanza_BigWin CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_BigWin, GObject>(CreateGObject());
        }

        /// <summary>
        /// The method returns before the object exists, so callers get the wrapper only by awaiting
        /// the task until FairyGUI's callback builds it.
        /// </summary>
        public static ETTask<FUISweetBonanza_BigWin> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_BigWin> tcs = new ETTaskCompletionSource<FUISweetBonanza_BigWin>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_BigWin, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_BigWin Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_BigWin, GObject>(go);
        }

        /// <summary>
        /// A wrapper already registered for go is returned as is, so repeated calls with the same
        /// object share one instance.
        /// </summary>
        public static FUISweetBonanza_BigWin GetFromPool(GObject go)
        {
            FUISweetBonanza_BigWin component = GObjectHelper.Get<FUISweetBonanza_BigWin>(go);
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

            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // Casting here throws for a non-component object, so the registration below never runs
            // for such input.
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                this.state = com.GetController("state");
this.bigWin_lower = (GGraph)com.GetChild("bigWin_lower");
this.bigWin_mid = (GGraph)com.GetChild("bigWin_mid");
this.bigWin_high = (GGraph)com.GetChild("bigWin_high");
// Creating the child wrapper runs its own binding on the named child object, and the result
// becomes owned by this overlay.
this.main = FUISweetBonanza_BigWin_Center.Create(com.GetChild("main"));
// GetChild results are cast directly, so a child of a different type with this name would throw
// here.
this.WinText = (GTextField)com.GetChild("WinText");
this.Btn_SkipWin = FUIBtn_SkipWin.Create(com.GetChild("Btn_SkipWin"));
this.show_bottom = com.GetTransition("show_bottom");
this.loop_bottom = com.GetTransition("loop_bottom");
this.exit = com.GetTransition("exit");
this.show_center = com.GetTransition("show_center");
this.loop_center = com.GetTransition("loop_center");
            }


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Base teardown runs first, then the registration added in Awake is removed.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.state = null;
this.bigWin_lower = null;
this.bigWin_mid = null;
this.bigWin_high = null;
// main is a separate entity whose Dispose removes its own GObjectHelper entry, which nulling the
// field alone would not do.
this.main.Dispose();
this.main = null;
this.WinText = null;
// The skip button wrapper is released the same way before its reference is dropped.
this.Btn_SkipWin.Dispose();
this.Btn_SkipWin = null;
this.show_bottom = null;
this.loop_bottom = null;
this.exit = null;
this.show_center = null;
this.loop_center = null;
        }
    }
}
