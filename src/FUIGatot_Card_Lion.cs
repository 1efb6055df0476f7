/*
 * Wraps one FairyGUI component, named by the package and item constants, as an ET entity holding
 * its icon image and win loader. The factories create the GObject, either directly or through a
 * callback, and pass it to ComponentFactory. The awake system at the top forwards the GObject to
 * Awake, which binds the children and registers the wrapper with GObjectHelper. GetFromPool reads
 * that registration, and Dispose clears it.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_LionAwakeSystem : AwakeSystem<FUIGatot_Card_Lion, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Lion self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Lion : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Lion";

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

        public static FUIGatot_Card_Lion CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Lion, GObject>(CreateGObject());
        }

        /// <summary>
        /// The returned task finishes only once FairyGUI runs the callback, which is where the
        /// wrapper is made.
        /// </summary>
        public static ETModel.ETTask<FUIGatot_Card_Lion> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Lion>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Lion, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Lion Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Lion, GObject>(go);
        }

        public static FUIGatot_Card_Lion GetFromPool(GObject go)
        {
            // Reuses the wrapper Awake registered for this GObject, or creates one if none is
            // registered.
            var ui = GObjectHelper.Get<FUIGatot_Card_Lion>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // Both the reused and the newly created wrapper get the flag.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// With a null go nothing is bound or registered.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // A blank or whitespace Name is replaced by the Id text, e.g. Id 7 gives "7".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// The direct cast throws when go is not a GComponent, before any registration.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Children are found by name; an absent one leaves the field null, and a wrongly
				// typed one throws on the cast.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// Makes a second Dispose do nothing.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Removing the mapping keeps GetFromPool from returning this disposed wrapper.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
