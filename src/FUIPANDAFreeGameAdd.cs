/*
 * Wraps the PANDAFreeGameAdd component and exposes its "timesText" field and "t2" transition once
 * Awake runs. FUIPANDAMain builds one of these over its FreeGameAdd child. The class can also be
 * created standalone through CreateInstance or CreateInstanceAsync.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It forwards the GObject passed to
	/// ComponentFactory into the instance Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDAFreeGameAddAwakeSystem : AwakeSystem<FUIPANDAFreeGameAdd, GObject>
	{
		public override void Awake(FUIPANDAFreeGameAdd self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDAFreeGameAdd : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDAFreeGameAdd";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField timesText;
		public FairyGUI.Transition t2;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        /// <summary>
        /// Builds the GObject synchronously from the package, then passes it to ComponentFactory,
        /// whose awake system invokes Awake below.
        /// </summary>
        public static FUIPANDAFreeGameAdd CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDAFreeGameAdd, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIPANDAFreeGameAdd> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDAFreeGameAdd> tcs = new ETTaskCompletionSource<FUIPANDAFreeGameAdd>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDAFreeGameAdd, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDAFreeGameAdd Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDAFreeGameAdd, GObject>(go, false);
        }

        public static FUIPANDAFreeGameAdd GetFromPool(GObject go)
        {
            FUIPANDAFreeGameAdd fui = GObjectHelper.Get<FUIPANDAFreeGameAdd>(go);
            if (fui == null)
            {
                fui = Create(go);
            }
            // The flag is set even on a freshly created wrapper, so every wrapper obtained through
            // this method counts as pooled.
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
            // Children and transitions are found by their editor names. A name that is absent
            // gives null rather than an error, and a cast of null succeeds.
            if (com != null)
            {
				timesText = (GTextField)com.GetChild("timesText");
				t2 = com.GetTransition("t2");
			}


        }

        public override void Dispose()
        {
            // Returns at once on a second call, so the helper removal and field clearing run only
            // once.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            GObjectHelper.Remove(this.self);
			this.self = null;
			timesText = null;
			t2 = null;
		}

	}
}
