/*
 * Wraps one FairyGUI component, picked by the package and resource constants, as an ET entity with
 * typed references to its icon image and win loader. CreateInstance builds the GObject at once,
 * while CreateInstanceAsync waits on a FairyGUI callback. Both pass the GObject to
 * ComponentFactory, and the awake system here forwards it to Awake. Awake binds the children and
 * records the GObject-to-wrapper pair in GObjectHelper. GetFromPool reads that pair, and Dispose
 * removes it.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_Card_Purple_GemAwakeSystem : AwakeSystem<FUIGatot_Card_Purple_Gem, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_Card_Purple_Gem self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Purple_Gem : FUI
	{
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "Gatot_Card_Purple_Gem";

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

        public static FUIGatot_Card_Purple_Gem CreateInstance()
        {
            return ComponentFactory.Create<FUIGatot_Card_Purple_Gem, GObject>(CreateGObject());
        }

        public static ETModel.ETTask<FUIGatot_Card_Purple_Gem> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Purple_Gem>();
            // Completion depends on FairyGUI calling back; until then the task stays pending and
            // no wrapper exists.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Purple_Gem, GObject>(go));
            });
            return tcs.Task;
        }

        public static FUIGatot_Card_Purple_Gem Create(GObject go)
        {
            return ComponentFactory.Create<FUIGatot_Card_Purple_Gem, GObject>(go);
        }

        public static FUIGatot_Card_Purple_Gem GetFromPool(GObject go)
        {
            // An earlier Awake on this GObject left a registered wrapper, which is returned;
            // otherwise a fresh one is created.
            var ui = GObjectHelper.Get<FUIGatot_Card_Purple_Gem>(go);
            if (ui == null)
            {
                ui = Create(go);
            }
            // Marked on every path, reused or new.
            ui.isFromFGUIPool = true;

            return ui;
        }
        
		public void Awake(FairyGUI.GObject go)
		{
			// Early exit on null, leaving GObject, self and the children unset.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
            // Only a blank or whitespace Name is overwritten, using the Id text, so Id 15 gives
            // "15".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

			// The direct cast throws if go is not a GComponent; the registration below then never
			// happens.
			self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
			  
			FairyGUI.GComponent com = go.asCom;
			if(com != null)
			{
				// Lookups use child names; a missing name leaves null, and a child of a different
				// type throws InvalidCastException.
				this.icon = (FairyGUI.GImage)com.GetChild("icon");
				this.win = (FairyGUI.GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// A repeated Dispose returns here.
			if(IsDisposed)
			{
				return;
			}
                        
			base.Dispose();
            // Without this removal, GetFromPool could return the disposed wrapper for the same
            // GObject.
            GObjectHelper.Remove(self);
            self = null;
			this.icon = null;
			this.win = null;
		}
	}
}
