/*
 * Wraps the free-game-add-again effect, caching its times image and its t0 transition. The
 * AwakeSystem forwards the GObject from ComponentFactory.Create to Awake, which registers the
 * wrapper in GObjectHelper so GetFromPool can find it again. It holds no nested wrappers, so
 * Dispose only removes the registration and clears the two references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// The ObjectSystem attribute exposes this hook so the framework can invoke Awake for this
    /// component type.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_FreeGameAddAgainAwakeSystem : AwakeSystem<FUISweetBonanza_FreeGameAddAgain, GObject>
    {
        public override void Awake(FUISweetBonanza_FreeGameAddAgain self, GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUISweetBonanza_FreeGameAddAgain : FUI
    {
        public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
        public const string UIResName = "SweetBonanza_FreeGameAddAgain";

        public GComponent self;
        public GImage times;
        public Transition t0;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISweetBonanza_FreeGameAddAgain CreateInstance()
        {
            return ComponentFactory.Create<FUISweetBonanza_FreeGameAddAgain, GObject>(CreateGObject());
        }

        /// <summary>
        /// The task resolves only after FairyGUI's async creation calls back with the object.
        /// </summary>
        public static ETTask<FUISweetBonanza_FreeGameAddAgain> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISweetBonanza_FreeGameAddAgain> tcs = new ETTaskCompletionSource<FUISweetBonanza_FreeGameAddAgain>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_FreeGameAddAgain, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUISweetBonanza_FreeGameAddAgain Create(GObject go)
        {
            return ComponentFactory.Create<FUISweetBonanza_FreeGameAddAgain, GObject>(go);
        }

        /// <summary>
        /// Repeated calls with one object return one shared wrapper, because Create runs only when
        /// no registration exists.
        /// </summary>
        public static FUISweetBonanza_FreeGameAddAgain GetFromPool(GObject go)
        {
            FUISweetBonanza_FreeGameAddAgain component = GObjectHelper.Get<FUISweetBonanza_FreeGameAddAgain>(go);
            if (component == null)
            {
                component = Create(go);
            }

            component.isFromFGUIPool = true;
            return component;
        }

        public void Awake(GObject go)
        {
            // A null object skips all binding, so times and t0 stay null.
            if (go == null)
            {
                return;
            }

            GObject = go;

            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // Casting fails with an exception for a non-component object, so it never gets
            // registered.
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if(com!=null){
                // The child named times must be an image, or this direct cast throws.
                this.times = (GImage)com.GetChild("times");
this.t0 = com.GetTransition("t0");
            }


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Teardown order is base Dispose, registration removal, then clearing references.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.times = null;
this.t0 = null;
        }
    }
}
