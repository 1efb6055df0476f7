/*
 * Wraps the PANDAHelp component, which holds two nested wrapped parts: a FUIWindow_Help over its
 * "BaseWindow" child and a FUIPANDA_Help_Content over its "help" child. Awake builds both. Dispose
 * disposes both before clearing the references, so this wrapper owns their lifetime.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It forwards the GObject given to
	/// ComponentFactory into FUIPANDAHelp.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDAHelpAwakeSystem : AwakeSystem<FUIPANDAHelp, GObject>
	{
		public override void Awake(FUIPANDAHelp self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDAHelp : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDAHelp";

		public FairyGUI.GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIPANDA_Help_Content help;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIPANDAHelp CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDAHelp, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIPANDAHelp> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDAHelp> tcs = new ETTaskCompletionSource<FUIPANDAHelp>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDAHelp, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDAHelp Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDAHelp, GObject>(go, false);
        }

        /// <summary>
        /// Looks up the wrapper that an earlier Awake registered on go and creates one only if none
        /// is found. Either way it is marked as pool-sourced.
        /// </summary>
        public static FUIPANDAHelp GetFromPool(GObject go)
        {
            FUIPANDAHelp fui = GObjectHelper.Get<FUIPANDAHelp>(go);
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
            // The cast throws if go is not a component. Registration follows so the GObject can be
            // mapped back to this wrapper.
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
				//另外的封装界面
				BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));		
				// Each part is created through its own class's Create, making it a component
				// separate from this one.
				help = FUIPANDA_Help_Content.Create(com.GetChild("help"));		
			}


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            GObjectHelper.Remove(this.self);
			this.self = null;
			// The nested parts were created by this Awake, so they are disposed here rather than
			// left behind.
			BaseWindow.Dispose(); this.BaseWindow = null;
			help.Dispose(); this.help = null;
		}

	}
}
