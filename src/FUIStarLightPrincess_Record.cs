/*
 * Wraps the record panel, which holds one nested RecordMain wrapper under the child named "main".
 * The awake system forwards the FairyGUI object to Awake, which registers the wrapper and builds
 * the nested one. Dispose releases this wrapper first and then disposes the nested wrapper, so the
 * two have separate lifetimes that this class ties together.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Registered through the attribute so that ComponentFactory.Create calls Awake with the given
    /// object.
    /// </summary>
    [ObjectSystem]
    public class FUIStarLightPrincess_RecordAwakeSystem : AwakeSystem<FUIStarLightPrincess_Record, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_Record self, GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIStarLightPrincess_Record: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Record";

		public GComponent self;
		/// <summary>
		/// Nested wrapper that this panel owns; Dispose disposes it.
		/// </summary>
		public FUIStarLightPrincess_RecordMain main;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_Record CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Record, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_Record> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Record>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Record, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_Record Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Record, GObject>(go);
		}

		public static FUIStarLightPrincess_Record GetFromPool(GObject go)
		{
			FUIStarLightPrincess_Record ui = GObjectHelper.Get<FUIStarLightPrincess_Record>(go);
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
				// RecordMain.Create goes through ComponentFactory, so the child gets its own Awake
				// and its own GObjectHelper registration.
				this.main = FUIStarLightPrincess_RecordMain.Create(com.GetChild("main"));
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
			// Disposed here because the nested wrapper is a separate entity that base.Dispose of
			// this panel does not reach.
			this.main.Dispose();
			this.main = null;
		}
	}
}
