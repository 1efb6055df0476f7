/*
 * Wraps the FlyRate item component of the StarLightPrincess package as an ET component that
 * exposes its text field named Rate. The static factories either create the package object
 * synchronously, create it asynchronously and complete a task from the load callback, or wrap an
 * object that already exists, and each path ends in ComponentFactory.Create. Awake binds the
 * wrapper to its object and records the pairing in GObjectHelper. GetFromPool reads that pairing
 * to reuse a wrapper, and Dispose removes it.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	public sealed class FUIItem_StarLightPrincess_FlyRate : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Item_StarLightPrincess_FlyRate";
		
		public GComponent self;
		
		public GTextField Rate;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_StarLightPrincess_FlyRate CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_StarLightPrincess_FlyRate, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIItem_StarLightPrincess_FlyRate> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_StarLightPrincess_FlyRate> tcs = new ETTaskCompletionSource<FUIItem_StarLightPrincess_FlyRate>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_StarLightPrincess_FlyRate, GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIItem_StarLightPrincess_FlyRate Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_StarLightPrincess_FlyRate, GObject>(go);
		}
		
		public static FUIItem_StarLightPrincess_FlyRate GetFromPool(GObject go)
		{
			// Looks up a wrapper already paired with go so the same object does not get a second
			// wrapper; a new one is created only when none is found.
			FUIItem_StarLightPrincess_FlyRate fui= GObjectHelper.Get<FUIItem_StarLightPrincess_FlyRate>(go);
			if(fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}
	
		public void Awake(GObject go)
		{	
			if(go == null)
			{
				return;
			}
			this.GObject = go;

			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.Rate = (GTextField)com.GetChild("Rate");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.Rate = null;
		}
	}
}
