/*
 * Wraps one FairyGUI component, built from the package and item named by the two constants, as an
 * ET entity that exposes its icon image and win loader children. The static factories build the
 * GObject synchronously or through a callback and pass it to ComponentFactory. Awake binds the
 * fields and registers the wrapper in GObjectHelper. GetFromPool looks that registration up, and
 * Dispose removes it.
 */
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIGatot_Card_Green_Multiple: FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Green_Multiple";

        public FairyGUI.GComponent self;
        public FairyGUI.GImage icon;
        public FairyGUI.GLoader3D win;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIGatot_Card_Green_Multiple CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Green_Multiple, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Green_Multiple> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Green_Multiple>();
            // The task finishes only when FairyGUI invokes this callback, so the wrapper is built
            // here rather than before returning.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Green_Multiple, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Green_Multiple Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Green_Multiple, GObject>(go);
        }

        public static FUIGatot_Card_Green_Multiple GetFromPool(GObject go)
        {
            // A GObject already bound by Awake yields its existing wrapper; otherwise a new one is
            // created.
            var ui = GObjectHelper.Get<FUIGatot_Card_Green_Multiple>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // The flag is set on reused and new wrappers alike.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// A null go leaves every field, GObject included, unset.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // Any non-blank Name is kept; a blank or whitespace Name becomes the Id, so Id 42
            // gives "42".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// A direct cast, so a go that is not a GComponent throws before anything is
			// registered.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// GetChild looks up by name: a missing child leaves the field null, while a child
				// of another type makes the cast throw.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// A guard that turns repeat calls into no-ops.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Unregistering stops GetFromPool from handing back this disposed wrapper for the same
            // GObject.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
