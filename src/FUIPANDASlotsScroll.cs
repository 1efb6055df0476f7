/*
 * Wraps the PANDASlotsScroll component and keeps three groups from it: scrollColums, aperturelist
 * and playKuangList. This code only locates the groups; nothing here adds to or moves their
 * contents. Creation runs through ComponentFactory into Awake, and Dispose clears the group
 * references after undoing the GObjectHelper mapping.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It routes the factory's awake call
	/// with a GObject to FUIPANDASlotsScroll.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDASlotsScrollAwakeSystem : AwakeSystem<FUIPANDASlotsScroll, GObject>
	{
		public override void Awake(FUIPANDASlotsScroll self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDASlotsScroll : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDASlotsScroll";

		public FairyGUI.GComponent self;
		public FairyGUI.GGroup scrollColums;
		public FairyGUI.GGroup aperturelist;
		public FairyGUI.GGroup playKuangList;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        /// <summary>
        /// Creates the GObject synchronously from the package and wraps it. The wrapper's fields
        /// are filled by Awake before this returns.
        /// </summary>
        public static FUIPANDASlotsScroll CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDASlotsScroll, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIPANDASlotsScroll> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDASlotsScroll> tcs = new ETTaskCompletionSource<FUIPANDASlotsScroll>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDASlotsScroll, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDASlotsScroll Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDASlotsScroll, GObject>(go, false);
        }

        /// <summary>
        /// Returns the wrapper an earlier Awake registered on go, creating one if none is
        /// registered, and marks it as pool-sourced.
        /// </summary>
        public static FUIPANDASlotsScroll GetFromPool(GObject go)
        {
            FUIPANDASlotsScroll fui = GObjectHelper.Get<FUIPANDASlotsScroll>(go);
            if (fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

		public void Awake(GObject go)
        {
            if (go == null)
            {
                return;
            }
			
            this.GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
				// Each group is found by its editor name and cast to GGroup. A missing name leaves
				// the field null, since a cast of null succeeds.
				scrollColums = (GGroup)com.GetChild("scrollColums");
				aperturelist = (GGroup)com.GetChild("aperturelist");
				playKuangList = (GGroup)com.GetChild("playKuangList");
			}


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Removing the mapping keeps this disposed wrapper from being returned by GetFromPool
            // for the same GObject.
            GObjectHelper.Remove(this.self);
			this.self = null;
			scrollColums = null;
			aperturelist = null;
			playKuangList = null;
		}

	}
}
