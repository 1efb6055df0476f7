/*
 * Wraps the WL_2FreeGameAdd component of the Slots_WL_2@WL_2Game package and binds its text field
 * times and its transitions t0 and t1. The AwakeSystem hands the wrapper's GObject to Awake, which
 * records it, names the wrapper and registers it with GObjectHelper before looking up the
 * children. The static factories create or wrap the GObject, and GetFromPool first tries the
 * GObjectHelper registration. Dispose unregisters the wrapper and nulls each field.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2FreeGameAddAwakeSystem : AwakeSystem<FUIWL_2FreeGameAdd,GObject> 
	{
		public override void Awake(FUIWL_2FreeGameAdd self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIWL_2FreeGameAdd : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "WL_2FreeGameAdd";

        public GComponent self;
        public GTextField times;
        public Transition t0;
        public Transition t1;


        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIWL_2FreeGameAdd CreateInstance()
        {
            return ComponentFactory.Create<FUIWL_2FreeGameAdd, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIWL_2FreeGameAdd> CreateInstanceAsync(Entity domain)
        {
            // The wrapper is created inside the callback, so callers must await the task before
            // using it.
            ETTaskCompletionSource<FUIWL_2FreeGameAdd> tcs = new ETTaskCompletionSource<FUIWL_2FreeGameAdd>();
            CreateGObjectAsync(delegate (GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIWL_2FreeGameAdd, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIWL_2FreeGameAdd Create(GObject go)
        {
            return ComponentFactory.Create<FUIWL_2FreeGameAdd, GObject>(go, false);
        }

        public static FUIWL_2FreeGameAdd GetFromPool(GObject go)
        {
            // Returns the wrapper that Awake registered for go if there is one, and otherwise
            // creates it.
            FUIWL_2FreeGameAdd group = GObjectHelper.Get<FUIWL_2FreeGameAdd>(go);
            if (group == null)
            {
                group = Create(go);
            }
            // Flagged on both paths.
            group.isFromFGUIPool = true;
            return group;
        }

        public void Awake(GObject go)
        {
            if (go == null)
                return;
            GObject = go;
            // A blank Name takes the Id as text, for example an Id of 3 gives "3".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // The cast throws InvalidCastException if go is not a GComponent.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            // If times, t0 or t1 is missing from the component, its field stays null.
            if (com != null)
            {
                times = (GTextField)com.GetChild("times");
                t0 = com.GetTransition("t0");
                t1 = com.GetTransition("t1");
            }
        }
        public override void Dispose()
        {
            // A repeated Dispose returns here without touching the registration again.
            if (IsDisposed)
                return;

            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            times = null;
            t0 = null;
            t1 = null;
        }
    }

}
