/*
 * Wraps a single reel column that exposes one controller named "state". The factories create or
 * reuse the FairyGUI object, and Awake, called by the awake system, registers the wrapper and
 * resolves the controller. A Scroll parent creates six of these and disposes them in its own
 * Dispose.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Registered so that ComponentFactory.Create routes the object into Awake for this type.
    /// </summary>
    [ObjectSystem]
    public class FUIStarLightPrincess_ScrollColumnAwakeSystem : AwakeSystem<FUIStarLightPrincess_ScrollColumn, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_ScrollColumn self, GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIStarLightPrincess_ScrollColumn: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_ScrollColumn";

		public GComponent self;
		/// <summary>
		/// The controller is only fetched here; switching its page is left to whoever holds the
		/// column.
		/// </summary>
		public Controller state;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_ScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_ScrollColumn, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_ScrollColumn> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_ScrollColumn>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_ScrollColumn, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_ScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_ScrollColumn, GObject>(go);
		}

		public static FUIStarLightPrincess_ScrollColumn GetFromPool(GObject go)
		{
			FUIStarLightPrincess_ScrollColumn ui = GObjectHelper.Get<FUIStarLightPrincess_ScrollColumn>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// Also used when the column object comes from a FairyGUI pool, where GetFromPool
			// either finds the wrapper already registered for it or wraps it anew.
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
				// The name lookup returns the controller defined on the column component, and
				// Dispose clears it.
				this.state = com.GetController("state");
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
			this.state = null;
		}
	}
}
