/*
 * Wraps the WL_2FreeGame component of the Slots_WL_2@WL_2Game package. It binds the longControl
 * controller, ten buttons, two groups, a loader, a 3D loader and six transitions. The AwakeSystem
 * passes the GObject to Awake, which fills these fields by child name and registers the wrapper
 * with GObjectHelper. The factories either build the component from the package, synchronously or
 * by callback, or wrap an existing GObject, and GetFromPool reuses a wrapper that is already
 * registered. Dispose clears the registration and every field, so a disposed wrapper keeps no UI
 * references.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2FreeGameAwakeSystem : AwakeSystem<FUIWL_2FreeGame,GObject> 
	{
		public override void Awake(FUIWL_2FreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIWL_2FreeGame : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "WL_2FreeGame";

        public GComponent self;
        public Controller longControl;
        /// <summary>
        /// btn_1 to btn_5 are declared here and btn_6 to btn_10 after the loaders. Awake binds them
        /// and Dispose clears them in the same order, each found by its exact name.
        /// </summary>
        public GButton btn_1;
        public GButton btn_2;
        public GButton btn_3;
        public GButton btn_4;
        public GButton btn_5;
        /// <summary>
        /// Times and buttons are cast to GGroup, so a child with either name that is of another
        /// type makes Awake throw InvalidCastException.
        /// </summary>
        public GGroup Times;
        public GLoader LongIcon;
        public GLoader3D spineAnim;
        public GButton btn_6;
        public GButton btn_7;
        public GButton btn_8;
        public GButton btn_9;
        public GButton btn_10;
        public GGroup buttons;
        /// <summary>
        /// Six transitions are bound: t0 to t4 and t6. No t5 is looked up, so a transition of that
        /// name in the component has no field here.
        /// </summary>
        public Transition t0;
        public Transition t1;
        public Transition t2;
        public Transition t3;
        public Transition t4;
        public Transition t6;


        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIWL_2FreeGame CreateInstance()
        {
            return ComponentFactory.Create<FUIWL_2FreeGame, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIWL_2FreeGame> CreateInstanceAsync(Entity domain)
        {
            // The task completes only from the package's callback, and that is where the wrapper
            // is created.
            ETTaskCompletionSource<FUIWL_2FreeGame> tcs = new ETTaskCompletionSource<FUIWL_2FreeGame>();
            CreateGObjectAsync(delegate (GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIWL_2FreeGame, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIWL_2FreeGame Create(GObject go)
        {
            return ComponentFactory.Create<FUIWL_2FreeGame, GObject>(go, false);
        }

        public static FUIWL_2FreeGame GetFromPool(GObject go)
        {
            // Awake registers every wrapper under its GObject, so asking again for the same object
            // returns the existing wrapper rather than a new one.
            FUIWL_2FreeGame group = GObjectHelper.Get<FUIWL_2FreeGame>(go);
            if (group == null)
            {
                group = Create(go);
            }
            // Set whether the wrapper was found or just created.
            group.isFromFGUIPool = true;
            return group;
        }

        public void Awake(GObject go)
        {
            if (go == null)
                return;
            GObject = go;
            // A blank Name becomes the Id as text, for example an Id of 1001 gives "1001".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // The cast throws InvalidCastException if the object is not a GComponent.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if (com != null)
            {
                // Every lookup goes by exact name, and any child, controller or transition that is
                // missing leaves its field null.
                longControl = com.GetController("longControl");
                btn_1 = (GButton)com.GetChild("btn_1");
                btn_2 = (GButton)com.GetChild("btn_2");
                btn_3 = (GButton)com.GetChild("btn_3");
                btn_4 = (GButton)com.GetChild("btn_4");
                btn_5 = (GButton)com.GetChild("btn_5");
                Times = (GGroup)com.GetChild("Times");
                LongIcon = (GLoader)com.GetChild("LongIcon");
                spineAnim = (GLoader3D)com.GetChild("spineAnim");
                btn_6 = (GButton)com.GetChild("btn_6");
                btn_7 = (GButton)com.GetChild("btn_7");
                btn_8 = (GButton)com.GetChild("btn_8");
                btn_9 = (GButton)com.GetChild("btn_9");
                btn_10 = (GButton)com.GetChild("btn_10");
                buttons = (GGroup)com.GetChild("buttons");
                t0 = com.GetTransition("t0");
                t1 = com.GetTransition("t1");
                t2 = com.GetTransition("t2");
                t3 = com.GetTransition("t3");
                t4 = com.GetTransition("t4");
                t6 = com.GetTransition("t6");
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
                return;

            // Base disposal happens first, then the GObjectHelper entry is removed, and then the
            // fields are cleared. The IsDisposed guard above keeps a second call from repeating
            // any of this.
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            longControl = null;
            btn_1 = null;
            btn_2 = null;
            btn_3 = null;
            btn_4 = null;
            btn_5 = null;
            Times = null;
            LongIcon = null;
            spineAnim = null;
            btn_6 = null;
            btn_7 = null;
            btn_8 = null;
            btn_9 = null;
            btn_10 = null;
            buttons = null;
            t0 = null;
            t1 = null;
            t2 = null;
            t3 = null;
            t4 = null;
            t6 = null;
        }
    }

}
