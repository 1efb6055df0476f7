/*
 * Wraps one FairyGUI component, selected by the package and item constants, as an ET entity that
 * holds its icon image and win loader. The sync and async factories produce the GObject and hand
 * it to ComponentFactory, whose awake system in this file calls Awake. Awake stores the GObject,
 * binds the named children and registers the wrapper in GObjectHelper. GetFromPool later finds the
 * wrapper through that registration, and Dispose undoes it and drops the child references.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_Purple_MultipleAwakeSystem : AwakeSystem<FUIGatot_Card_Purple_Multiple, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Purple_Multiple self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Purple_Multiple : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Purple_Multiple";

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

        public static FUIGatot_Card_Purple_Multiple CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Purple_Multiple, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Purple_Multiple> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Purple_Multiple>();
            // FairyGUI supplies the GObject here; the task completes only when this callback runs.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Purple_Multiple, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Purple_Multiple Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Purple_Multiple, GObject>(go);
        }

        public static FUIGatot_Card_Purple_Multiple GetFromPool(GObject go)
        {
            // Returns the wrapper registered for go by an earlier Awake, or builds a new one when
            // there is none.
            var ui = GObjectHelper.Get<FUIGatot_Card_Purple_Multiple>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // The flag is set whether the wrapper was found or created.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// A null go returns at once, so nothing is bound or registered.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // A Name that is blank or only whitespace becomes the Id string, e.g. Id 30 gives
            // "30"; any other Name stays.
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// Being a direct cast, this throws for a go that is not a GComponent, before
			// registration.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Each child is fetched by name: absent gives null, and the wrong type throws on
				// the cast.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// Guards against running the teardown twice.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Unregistering keeps GetFromPool from reusing this disposed wrapper for its GObject.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
