/*
 * Wraps one FairyGUI component, selected by the package and resource constants, as an ET entity
 * with references to its icon image and win loader. CreateInstance and CreateInstanceAsync obtain
 * the GObject, at once or through a callback, and hand it to ComponentFactory. The awake system at
 * the top then calls Awake, which binds the children and registers the wrapper in GObjectHelper.
 * GetFromPool depends on that registration, and Dispose removes it and nulls the references.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_Yellow_GemAwakeSystem : AwakeSystem<FUIGatot_Card_Yellow_Gem, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Yellow_Gem self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Yellow_Gem : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Yellow_Gem";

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

        public static FUIGatot_Card_Yellow_Gem CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Yellow_Gem, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Yellow_Gem> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Yellow_Gem>();
            // The task stays pending until FairyGUI calls back; the wrapper is built only inside
            // this callback.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Yellow_Gem, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Yellow_Gem Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Yellow_Gem, GObject>(go);
        }

        public static FUIGatot_Card_Yellow_Gem GetFromPool(GObject go)
        {
            // A wrapper registered for go by an earlier Awake is returned; otherwise one is
            // created.
            var ui = GObjectHelper.Get<FUIGatot_Card_Yellow_Gem>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // Applied on both paths, found or created.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// A null go returns before anything is bound or registered.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // A blank or whitespace Name becomes the Id string, so Id 18 gives "18"; other Names
            // stay.
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// The direct cast throws for a go that is not a GComponent, before registration
			// happens.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Name lookups: an absent child leaves the field null, and a child of a different
				// type throws on the cast.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// Makes repeated Dispose calls harmless no-ops.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Unregistering keeps GetFromPool from returning this disposed wrapper for its
            // GObject.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
