/*
 * Wraps one FairyGUI component, chosen by the package and resource constants, as an ET entity
 * holding its icon image and win loader. The factories create the GObject directly or through a
 * callback and hand it to ComponentFactory, and the awake system at the top calls Awake. Awake
 * binds the named children and records the wrapper in GObjectHelper. GetFromPool resolves wrappers
 * through that record, and Dispose erases it.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_RingAwakeSystem : AwakeSystem<FUIGatot_Card_Ring, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Ring self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Ring : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Ring";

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

        public static FUIGatot_Card_Ring CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Ring, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Ring> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Ring>();
            // The task finishes once FairyGUI calls back with the GObject, which is also when the
            // wrapper is created.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Ring, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Ring Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Ring, GObject>(go);
        }

        public static FUIGatot_Card_Ring GetFromPool(GObject go)
        {
            // Reuses a wrapper registered for go by a previous Awake, or creates a new one.
            var ui = GObjectHelper.Get<FUIGatot_Card_Ring>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // Set on the reused and the new wrapper alike.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// A null go leaves the wrapper unbound and unregistered.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // A blank or whitespace Name is replaced with the Id, so Id 5 gives "5".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// The direct cast throws for a non-GComponent go, so nothing is registered in that
			// case.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Fetched by name; an absent child stays null, and one of a different type throws
				// InvalidCastException.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// Makes a repeat Dispose a no-op.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Unregistering stops GetFromPool from handing out this disposed wrapper.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
