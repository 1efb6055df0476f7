/*
 * Wraps the WL_2Aperture component of the Slots_WL_2@WL_2Game package and binds its one
 * controller, di. The AwakeSystem declared first calls the wrapper's Awake with its GObject. Awake
 * records that object, names the wrapper, registers it with GObjectHelper and looks up the
 * controller. The factories build the component from the package, directly or by callback, or wrap
 * an existing GObject, and Dispose unregisters the wrapper and drops both references.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Does no work of its own beyond passing the GObject on to the wrapper's Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIWL_2ApertureAwakeSystem : AwakeSystem<FUIWL_2Aperture,GObject> 
	{
		public override void Awake(FUIWL_2Aperture self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIWL_2Aperture : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "WL_2Aperture";

        public GComponent self;
        public Controller di;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIWL_2Aperture CreateInstance()
        {
            return ComponentFactory.Create<FUIWL_2Aperture, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIWL_2Aperture> CreateInstanceAsync(Entity domain)
        {
            // The returned task completes when the package invokes the callback with the built
            // object.
            ETTaskCompletionSource<FUIWL_2Aperture> tcs = new ETTaskCompletionSource<FUIWL_2Aperture>();
            CreateGObjectAsync(delegate (GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIWL_2Aperture, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIWL_2Aperture Create(GObject go)
        {
            return ComponentFactory.Create<FUIWL_2Aperture, GObject>(go, false);
        }

        public static FUIWL_2Aperture GetFromPool(GObject go)
        {
            // Reuses the wrapper that Awake registered for this GObject when there is one, and
            // creates a new one only otherwise.
            FUIWL_2Aperture group = GObjectHelper.Get<FUIWL_2Aperture>(go);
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
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // The cast throws InvalidCastException if the GObject is not a GComponent.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if (com != null)
            {
                // di stays null if the component has no controller by that name.
                di = com.GetController("di");
            }
        }
        public override void Dispose()
        {
            // A second call returns here, so the GObjectHelper entry is removed only once.
            if (IsDisposed)
                return;

            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            di = null;
        }
    }

}
