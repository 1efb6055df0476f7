/*
 * Wraps the reel area made up of six column children, each bound to its own ScrollColumn wrapper.
 * Awake, called through the awake system, registers this wrapper and creates the six column
 * wrappers from the children named cloumn_1 to cloumn_6. Dispose releases this wrapper and its
 * registration, then disposes every column in the same order, so the columns live exactly as long
 * as this parent.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The ObjectSystem attribute lets ComponentFactory.Create call Awake with the object passed to
    /// it.
    /// </summary>
    [ObjectSystem]
    public class FUIStarLightPrincess_ScrollAwakeSystem : AwakeSystem<FUIStarLightPrincess_Scroll, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_Scroll self, GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIStarLightPrincess_Scroll: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Scroll";

		public GComponent self;
		/// <summary>
		/// The column fields are numbered 1 to 6 and match the child names in the package one to
		/// one; the spelling cloumn must be kept because lookup is by exact name.
		/// </summary>
		public FUIStarLightPrincess_ScrollColumn cloumn_1;
		public FUIStarLightPrincess_ScrollColumn cloumn_2;
		public FUIStarLightPrincess_ScrollColumn cloumn_3;
		public FUIStarLightPrincess_ScrollColumn cloumn_4;
		public FUIStarLightPrincess_ScrollColumn cloumn_5;
		public FUIStarLightPrincess_ScrollColumn cloumn_6;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_Scroll CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Scroll, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_Scroll> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Scroll>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Scroll, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Scroll, GObject>(go);
		}

		public static FUIStarLightPrincess_Scroll GetFromPool(GObject go)
		{
			FUIStarLightPrincess_Scroll ui = GObjectHelper.Get<FUIStarLightPrincess_Scroll>(go);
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
				// Each column is created through ScrollColumn.Create, so it gets its own Awake,
				// its own state controller and its own helper registration.
				this.cloumn_1 = FUIStarLightPrincess_ScrollColumn.Create(com.GetChild("cloumn_1"));
				this.cloumn_2 = FUIStarLightPrincess_ScrollColumn.Create(com.GetChild("cloumn_2"));
				this.cloumn_3 = FUIStarLightPrincess_ScrollColumn.Create(com.GetChild("cloumn_3"));
				this.cloumn_4 = FUIStarLightPrincess_ScrollColumn.Create(com.GetChild("cloumn_4"));
				this.cloumn_5 = FUIStarLightPrincess_ScrollColumn.Create(com.GetChild("cloumn_5"));
				this.cloumn_6 = FUIStarLightPrincess_ScrollColumn.Create(com.GetChild("cloumn_6"));
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// The parent's base disposal and registration removal come before the columns are
			// disposed.
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			// Each column is disposed and then nulled, so after Dispose no reference to a released
			// wrapper remains on this object.
			this.cloumn_1.Dispose();
			this.cloumn_1 = null;
			this.cloumn_2.Dispose();
			this.cloumn_2 = null;
			this.cloumn_3.Dispose();
			this.cloumn_3 = null;
			this.cloumn_4.Dispose();
			this.cloumn_4 = null;
			this.cloumn_5.Dispose();
			this.cloumn_5 = null;
			this.cloumn_6.Dispose();
			this.cloumn_6 = null;
		}
	}
}
