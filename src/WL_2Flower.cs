/*
 * Wraps the WL_2Flower component of the Slots_WL_2@WL_2Game package and binds its 3D loader anim,
 * its text field Time and its transition t0. The AwakeSystem passes the wrapper's GObject to
 * Awake, which caches those children by name. Awake also registers the wrapper with GObjectHelper
 * so that GetFromPool can find it again. Dispose removes the registration and clears each field.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2FlowerAwakeSystem : AwakeSystem<FUIWL_2Flower,GObject> 
	{
		public override void Awake(FUIWL_2Flower self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIWL_2Flower : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "WL_2Flower";

        public GComponent self;
        public GLoader3D anim;
        /// <summary>
        /// Inside this class the simple name Time resolves to this field, so any use of Unity's
        /// Time class here needs the UnityEngine prefix.
        /// </summary>
        public GTextField Time;
        public Transition t0;


        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIWL_2Flower CreateInstance()
        {
            return ComponentFactory.Create<FUIWL_2Flower, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIWL_2Flower> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIWL_2Flower> tcs = new ETTaskCompletionSource<FUIWL_2Flower>();
            CreateGObjectAsync(delegate (GObject go)
            {
                // The wrapper is built inside the callback, so it exists only once the task has
                // completed.
                tcs.SetResult(ComponentFactory.Create<FUIWL_2Flower, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIWL_2Flower Create(GObject go)
        {
            return ComponentFactory.Create<FUIWL_2Flower, GObject>(go, false);
        }

        public static FUIWL_2Flower GetFromPool(GObject go)
        {
            // Returns the wrapper registered for go if there is one, and creates a new one
            // otherwise. Either way the wrapper is flagged as coming from the pool.
            FUIWL_2Flower group = GObjectHelper.Get<FUIWL_2Flower>(go);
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
            // A blank Name becomes the Id as text, for example an Id of 7 gives "7".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if (com != null)
            {
                // A missing child leaves its field null, but a child of a different type makes its
                // cast throw InvalidCastException.
                anim = (GLoader3D)com.GetChild("anim");
                Time = (GTextField)com.GetChild("Time");
                t0 = com.GetTransition("t0");
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
                return;

            // The base is disposed first, then the GObjectHelper entry is removed, and only then
            // are the fields cleared.
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            anim = null;
            Time = null;
            t0 = null;
        }
    }

}
