/*
 * Wraps one FairyGUI component, named by the package and item constants, as an ET entity with
 * handles to its icon image and win loader. Either factory obtains the GObject, at once or via a
 * FairyGUI callback, and gives it to ComponentFactory. The awake system above then calls Awake,
 * which binds the children and registers the wrapper in GObjectHelper. GetFromPool resolves
 * wrappers through that registry, and Dispose removes the entry and clears the references.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_Red_MultipleAwakeSystem : AwakeSystem<FUIGatot_Card_Red_Multiple, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Red_Multiple self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Red_Multiple : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Red_Multiple";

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

        public static FUIGatot_Card_Red_Multiple CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Red_Multiple, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Red_Multiple> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Red_Multiple>();
            // The wrapper is built only when FairyGUI runs this callback, and the task finishes
            // then.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Red_Multiple, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Red_Multiple Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Red_Multiple, GObject>(go);
        }

        public static FUIGatot_Card_Red_Multiple GetFromPool(GObject go)
        {
            // When an earlier Awake registered a wrapper for go it is reused; otherwise a new one
            // is created.
            var ui = GObjectHelper.Get<FUIGatot_Card_Red_Multiple>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // Every returned wrapper carries the flag, whether new or reused.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// A null go exits before anything is stored or registered.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // Any non-blank Name is kept; a blank or whitespace one becomes the Id string, e.g. Id
            // 12 gives "12".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// A direct cast: for a go that is not a GComponent it throws before registration.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Children are matched by name; a missing one leaves null, while a mismatched type
				// throws on the cast.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// A second Dispose stops here.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Removing the entry keeps GetFromPool from returning this disposed wrapper for the
            // same GObject.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
