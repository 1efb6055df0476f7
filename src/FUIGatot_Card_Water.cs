/*
 * Wraps one FairyGUI component, given by the package and item constants, as an ET entity that
 * exposes its icon image and win loader. The sync and async factories build the GObject and pass
 * it to ComponentFactory, and the awake system above forwards it to Awake. Awake binds the
 * children and registers the GObject-to-wrapper link in GObjectHelper. GetFromPool relies on that
 * link, and Dispose removes it.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_WaterAwakeSystem : AwakeSystem<FUIGatot_Card_Water, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Water self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Water : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Water";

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

        public static FUIGatot_Card_Water CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Water, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Water> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Water>();
            // No wrapper exists until FairyGUI invokes this callback, which is also the moment the
            // task completes.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Water, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Water Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Water, GObject>(go);
        }

        public static FUIGatot_Card_Water GetFromPool(GObject go)
        {
            // Returns the wrapper an earlier Awake registered for go, or makes a new one when none
            // exists.
            var ui = GObjectHelper.Get<FUIGatot_Card_Water>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // Marked on both the found and the new wrapper.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// Returns early on null, with no fields set or registration made.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // Only a blank or whitespace Name is overwritten, using the Id text, e.g. Id 21 gives
            // "21".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// This throws if go is not a GComponent, before the wrapper is registered.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Children are found by name: a missing child leaves null, and a child of the
				// wrong type throws.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// A second call does nothing.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Clearing the mapping keeps GetFromPool from reusing this disposed wrapper.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
