/*
 * Binds a FairyGUI object built from the PANDAAperture resource to an ET component that keeps a
 * typed reference to its "di" controller. Every factory method hands the GObject to
 * ComponentFactory and ends in Awake, which fills the field and registers the wrapper with
 * GObjectHelper. Dispose undoes that registration.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public sealed class FUIPANDAAperture : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDAAperture";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller di;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIPANDAAperture CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDAAperture, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIPANDAAperture> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDAAperture> tcs = new ETTaskCompletionSource<FUIPANDAAperture>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDAAperture, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDAAperture Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDAAperture, GObject>(go, false);
        }

        /// <summary>
        /// Reuses the wrapper that an earlier Awake registered for go. It creates one only when
        /// none exists, and it marks the result as pool-sourced either way.
        /// </summary>
        public static FUIPANDAAperture GetFromPool(GObject go)
        {
            FUIPANDAAperture fui = GObjectHelper.Get<FUIPANDAAperture>(go);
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
            // The hard cast throws if go is not a component. After it, GObjectHelper maps the
            // GObject back to this wrapper, which is how GetFromPool finds it.
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
				di = com.GetController("di");
			}


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Dropping the mapping keeps GetFromPool from handing out this disposed wrapper for
            // the same GObject.
            GObjectHelper.Remove(this.self);
			this.self = null;
			di = null;
		}

	}
}
