/*
 * Wraps the RecordMain component, which exposes one transition named "t0". The factories create or
 * reuse the FairyGUI object, and Awake, called by the awake system, registers the wrapper and
 * resolves the transition. Dispose drops the registration and the reference, and it runs when the
 * owning record panel disposes this wrapper.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Lets ComponentFactory.Create route the object into Awake for this type.
    /// </summary>
    [ObjectSystem]
    public class FUIStarLightPrincess_RecordMainAwakeSystem : AwakeSystem<FUIStarLightPrincess_RecordMain, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_RecordMain self, GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIStarLightPrincess_RecordMain: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_RecordMain";

		public GComponent self;
		/// <summary>
		/// Only fetched here; callers play it through this field.
		/// </summary>
		public Transition t0;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_RecordMain CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_RecordMain, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_RecordMain> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_RecordMain>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_RecordMain, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_RecordMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_RecordMain, GObject>(go);
		}

		public static FUIStarLightPrincess_RecordMain GetFromPool(GObject go)
		{
			FUIStarLightPrincess_RecordMain ui = GObjectHelper.Get<FUIStarLightPrincess_RecordMain>(go);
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
			// The cast assumes the resource is a component, since the transition lookup below
			// needs one.
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// The transition is looked up by name, so if the name changes in the package this
				// field is left without a match.
				this.t0 = com.GetTransition("t0");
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
			this.t0 = null;
		}
	}
}
