/*
 * Wraps the left menu component, whose two buttons each get their own wrapper type and whose
 * unlock control is a plain loader. Creation goes through ComponentFactory, and the awake system
 * forwards the object to Awake, which resolves the children by name and registers the wrapper.
 * Dispose first tears down this wrapper and its registration, then disposes the nested button
 * wrappers.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The ObjectSystem attribute lets ComponentFactory.Create find this system and call Awake with
    /// the object it was given, so every factory path fills the fields.
    /// </summary>
    [ObjectSystem]
    public class FUIStarLightPrincess_Left_MenuAwakeSystem : AwakeSystem<FUIStarLightPrincess_Left_Menu, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_Left_Menu self, GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIStarLightPrincess_Left_Menu: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Left_Menu";

		public GComponent self;
		public FUIBtn_StarLight_BuyFreeGame Btn_BuyFree;
		public FUIBtn_StarLight_UpFreeGame Btn_UpFree;
		public GLoader Btn_UnLock;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_Left_Menu CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Left_Menu, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_Left_Menu> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Left_Menu>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Left_Menu, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_Left_Menu Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Left_Menu, GObject>(go);
		}

		public static FUIStarLightPrincess_Left_Menu GetFromPool(GObject go)
		{
			FUIStarLightPrincess_Left_Menu ui = GObjectHelper.Get<FUIStarLightPrincess_Left_Menu>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
            {
                return;
            }

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Each button wrapper is built through its own type's Create, so it registers
				// itself separately and must be disposed separately.
				this.Btn_BuyFree = FUIBtn_StarLight_BuyFreeGame.Create(com.GetChild("Btn_BuyFree"));
				this.Btn_UpFree = FUIBtn_StarLight_UpFreeGame.Create(com.GetChild("Btn_UpFree"));
				// Btn_UnLock is kept as a raw loader with no wrapper, so Dispose only drops its
				// reference.
				this.Btn_UnLock = (GLoader)com.GetChild("Btn_UnLock");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			// Child wrappers are disposed after this wrapper's own base disposal and helper
			// removal.
			this.Btn_BuyFree.Dispose();
			this.Btn_BuyFree = null;
			this.Btn_UpFree.Dispose();
			this.Btn_UpFree = null;
			this.Btn_UnLock = null;
		}
	}
}
