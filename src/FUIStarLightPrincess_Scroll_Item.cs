/*
 * Wraps one reel symbol, exposing a controller named Multiple and seven transitions: PlayWin,
 * SpringBack and Remove_0 to Remove_4. The awake system forwards the FairyGUI object to Awake,
 * which registers the wrapper and resolves each of them by name. Because GetFromPool finds a
 * wrapper already registered for an object, a pooled symbol object keeps a single wrapper across
 * reuse until Dispose removes the mapping.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Lets ComponentFactory.Create call Awake with the given object.
    /// </summary>
    [ObjectSystem]
    public class FUIStarLightPrincess_Scroll_ItemAwakeSystem : AwakeSystem<FUIStarLightPrincess_Scroll_Item, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_Scroll_Item self, GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIStarLightPrincess_Scroll_Item: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Scroll_Item";

		public GComponent self;
		/// <summary>
		/// Controller only; this class sets no page on it.
		/// </summary>
		public Controller Multiple;
		public Transition PlayWin;
		public Transition SpringBack;
		/// <summary>
		/// Remove_0 to Remove_4 are five separately named transitions, each resolved and cleared
		/// individually, so adding a sixth in the package needs a new field here as well.
		/// </summary>
		public Transition Remove_0;
		public Transition Remove_1;
		public Transition Remove_2;
		public Transition Remove_3;
		public Transition Remove_4;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_Scroll_Item CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Scroll_Item, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_Scroll_Item> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Scroll_Item>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Scroll_Item, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_Scroll_Item Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Scroll_Item, GObject>(go);
		}

		/// <summary>
		/// Symbols are the likeliest objects to be recycled, and this returns the existing wrapper
		/// for an object that already has one.
		/// </summary>
		public static FUIStarLightPrincess_Scroll_Item GetFromPool(GObject go)
		{
			FUIStarLightPrincess_Scroll_Item ui = GObjectHelper.Get<FUIStarLightPrincess_Scroll_Item>(go);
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
				// The controller and all seven transitions are looked up by exact name, so each
				// field depends on the name defined in the package.
				this.Multiple = com.GetController("Multiple");
				this.PlayWin = com.GetTransition("PlayWin");
				this.SpringBack = com.GetTransition("SpringBack");
				this.Remove_0 = com.GetTransition("Remove_0");
				this.Remove_1 = com.GetTransition("Remove_1");
				this.Remove_2 = com.GetTransition("Remove_2");
				this.Remove_3 = com.GetTransition("Remove_3");
				this.Remove_4 = com.GetTransition("Remove_4");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Only references are cleared after this; no transition is stopped here.
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.Multiple = null;
			this.PlayWin = null;
			this.SpringBack = null;
			this.Remove_0 = null;
			this.Remove_1 = null;
			this.Remove_2 = null;
			this.Remove_3 = null;
			this.Remove_4 = null;
		}
	}
}
