/*
 * Wraps the WL_2Gold component of the Slots_WL_2@WL_2Game package and binds only its two
 * transitions, t0 and t1. The AwakeSystem passes the GObject to Awake, which records it, names the
 * wrapper and registers it with GObjectHelper. The factories create the component from the
 * package, synchronously or by callback, or wrap an existing GObject, and GetFromPool reuses a
 * registered wrapper. Dispose unregisters the wrapper and clears the three fields.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2GoldAwakeSystem : AwakeSystem<FUIWL_2Gold,GObject> 
	{
		public override void Awake(FUIWL_2Gold self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIWL_2Gold : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "WL_2Gold";

        public GComponent self;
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

        public static FUIWL_2Gold CreateInstance()
        {
            return ComponentFactory.Create<FUIWL_2Gold, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIWL_2Gold> CreateInstanceAsync(Entity domain)
        {
            // The wrapper is built inside the callback and exists only after the task completes.
            ETTaskCompletionSource<FUIWL_2Gold> tcs = new ETTaskCompletionSource<FUIWL_2Gold>();
            CreateGObjectAsync(delegate (GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIWL_2Gold, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIWL_2Gold Create(GObject go)
        {
            return ComponentFactory.Create<FUIWL_2Gold, GObject>(go, false);
        }

        public static FUIWL_2Gold GetFromPool(GObject go)
        {
            // Looks up the wrapper that Awake registered for go, and creates one only if none is
            // found.
            FUIWL_2Gold group = GObjectHelper.Get<FUIWL_2Gold>(go);
            if (group == null)
            {
                group = Create(go);
            }
            group.isFromFGUIPool = true;
            return group;
        }

        public void Awake(GObject go)
        {
            if (go == null)
                return;
            GObject = go;
            // A blank Name takes the Id as text, for example an Id of 5 gives "5".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // The cast throws InvalidCastException if go is not a GComponent.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if (com != null)
            {
                // Only transitions are looked up, and a missing one leaves its field null.
                t0 = com.GetTransition("t0");
                t1 = com.GetTransition("t1");
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
                return;

            // Base disposal comes before the GObjectHelper removal.
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            t0 = null;
            t1 = null;
        }
    }

}
