/*
 * Binds the Item_Record component from the StarLightPrincess UI package to typed fields. The
 * static factories build a FairyGUI object or reuse an existing one and pass it to
 * ComponentFactory. Awake looks up the controller, text fields and loaders by name and registers
 * the wrapper with GObjectHelper. Dispose removes that registration and clears the references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	public sealed class FUIStarLightPrincess_Item_Record: FUI
	{
		/// <summary>
		/// The package and resource names go to UIPackage on both the sync and async paths, so they
		/// must match the names in the loaded package for the lookup to succeed.
		/// </summary>
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Item_Record";

		public GComponent self;
		public Controller CardType;
		public GTextField Count;
		public GLoader icon;
		public GTextField Gold;
		public GLoader icon_moon;
		public GLoader icon_heart;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_Item_Record CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Item_Record, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_Item_Record> CreateInstanceAsync(Entity domain)
		{
			// The task completes only when the creation callback runs, so an awaiting caller
			// resumes after the object has been built and wrapped.
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Item_Record>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Item_Record, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_Item_Record Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Item_Record, GObject>(go);
		}

		public static FUIStarLightPrincess_Item_Record GetFromPool(GObject go)
		{
			// Reuses the wrapper that Awake registered for this object, and creates a new one only
			// when none is found.
			FUIStarLightPrincess_Item_Record ui = GObjectHelper.Get<FUIStarLightPrincess_Item_Record>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// The flag is set on both a reused wrapper and a newly created one.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			// A null object leaves every field null and skips registration.
			if (go == null)
            {
                return;
            }

			this.GObject = go;
			// A blank Name is replaced by the entity Id as text, so Id 1024 gives the name "1024".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			// Registers the mapping that GetFromPool looks up; Dispose removes it.
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.CardType = com.GetController("CardType");
				this.Count = (GTextField)com.GetChild("Count");
				this.icon = (GLoader)com.GetChild("icon");
				this.Gold = (GTextField)com.GetChild("Gold");
				this.icon_moon = (GLoader)com.GetChild("icon_moon");
				this.icon_heart = (GLoader)com.GetChild("icon_heart");
			}
		}

		public override void Dispose()
		{
			// Makes a second Dispose a no-op, so the base disposal and the helper removal do not
			// run twice.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.CardType = null;
			this.Count = null;
			this.icon = null;
			this.Gold = null;
			this.icon_moon = null;
			this.icon_heart = null;
		}
	}
}
