/*
 * Wraps the background component from a FairyGUI package as an entity so game code can drive its
 * State controller, the effect graph, the groups yun_1 to yun_4 and the normal and free
 * transitions. New instances come from CreateInstance, CreateInstanceAsync or Create, all of which
 * end in ComponentFactory.Create with a GObject. GetFromPool first reuses a wrapper already
 * registered for that object. Awake binds the object, registers the wrapper in GObjectHelper and
 * caches the named children. Dispose removes that registration and clears every cached field.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public sealed class FUISweetBonanza_Bg : FUI
    {
        /// <summary>
        /// Both constants are always passed together to UIPackage, so they must name the exported
        /// package and component.
        /// </summary>
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_Bg";

        public GComponent self;
        public Controller State;
        public GGraph effect;
        public GGroup yun_1;
        public GGroup yun_2;
        public GGroup yun_3;
        public GGroup yun_4;
        public Transition normal;
        public Transition free;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISweetBonanza_Bg CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_Bg, GObject>(CreateGObject());
        }

        /// <summary>
        /// The task completes only when FairyGUI invokes the callback with the created object, and
        /// the wrapper is built inside that callback.
        /// </summary>
        public static ETTask<FUISweetBonanza_Bg> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_Bg> tcs = new ETTaskCompletionSource<FUISweetBonanza_Bg>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_Bg, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_Bg Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_Bg, GObject>(go);
        }

        /// <summary>
        /// Returns the wrapper already registered for go, creating one only when none exists, and
        /// flags the result as pool-sourced in both cases.
        /// </summary>
        public static FUISweetBonanza_Bg GetFromPool(GObject go)
        {
            FUISweetBonanza_Bg component = GObjectHelper.Get<FUISweetBonanza_Bg>(go);
            if (component == null)
            {
                component = Create(go);
            }

            component.isFromFGUIPool = true;
            return component;
        }

        public void Awake(GObject go)
        {
            // A null object leaves the wrapper unbound, with no name, registration or child fields
            // set.
            if (go == null)
            {
                return;
            }

            GObject = go;

            // A blank or whitespace name falls back to the entity Id as text, so Id 1001 gives
            // Name "1001".
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // The explicit cast throws if go is not a GComponent, and that happens before any
            // registration.
            this.self = (GComponent)go;
            // This maps the component back to this wrapper, which is the entry GetFromPool looks
            // up later.
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                this.State = com.GetController("State");
this.effect = (GGraph)com.GetChild("effect");
this.yun_1 = (GGroup)com.GetChild("yun_1");
this.yun_2 = (GGroup)com.GetChild("yun_2");
this.yun_3 = (GGroup)com.GetChild("yun_3");
this.yun_4 = (GGroup)com.GetChild("yun_4");
this.normal = com.GetTransition("normal");
this.free = com.GetTransition("free");
            }


        }

        public override void Dispose()
        {
            // The guard makes a second Dispose return at once instead of repeating base teardown
            // and removal.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Removing the mapping added in Awake stops GetFromPool from handing back this
            // disposed wrapper.
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.State = null;
this.effect = null;
this.yun_1 = null;
this.yun_2 = null;
this.yun_3 = null;
this.yun_4 = null;
this.normal = null;
this.free = null;
        }
    }
}
