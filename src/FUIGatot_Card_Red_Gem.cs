/*
 * Wraps one FairyGUI component, identified by the package and resource constants, as an ET entity
 * exposing its icon image and win loader. The factories create the GObject, synchronously or
 * through a callback, and pass it to ComponentFactory, and the awake system at the top calls
 * Awake. Awake binds the children and registers the wrapper against the GObject in GObjectHelper.
 * GetFromPool uses that link, and Dispose breaks it.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_Red_GemAwakeSystem : AwakeSystem<FUIGatot_Card_Red_Gem, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Red_Gem self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Red_Gem : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Red_Gem";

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

        public static FUIGatot_Card_Red_Gem CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Red_Gem, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Red_Gem> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Red_Gem>();
            // The task remains pending until FairyGUI invokes this callback with the created
            // GObject.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Red_Gem, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Red_Gem Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Red_Gem, GObject>(go);
        }

        public static FUIGatot_Card_Red_Gem GetFromPool(GObject go)
        {
            // Finds the wrapper an earlier Awake registered for go, falling back to creating one.
            var ui = GObjectHelper.Get<FUIGatot_Card_Red_Gem>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // Applies to both the found and the created wrapper.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// No fields are set and nothing is registered for a null go.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // A blank or whitespace Name is set to the Id text, so Id 9 yields "9".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// The direct cast throws when go is not a GComponent, which stops Awake before it
			// registers anything.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Lookup is by child name; a missing child yields null, and one of another type
				// throws.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// Makes further Dispose calls no-ops.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Dropping the mapping prevents GetFromPool from returning this disposed wrapper.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
