/*
 * Wraps the Item_SweetBonanza_FlyRate component of the Slots_SweetBonanza package and exposes its
 * text child Rate. The static factories either build the FairyGUI object or wrap an existing one.
 * Awake binds the wrapper to that object and registers the pair with GObjectHelper, so GetFromPool
 * can return the existing wrapper instead of making a second one. Dispose removes that
 * registration.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIItem_SweetBonanza_FlyRate : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Item_SweetBonanza_FlyRate";
		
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

		public static FUIItem_SweetBonanza_FlyRate CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_SweetBonanza_FlyRate, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_SweetBonanza_FlyRate> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_SweetBonanza_FlyRate> tcs = new ETTaskCompletionSource<FUIItem_SweetBonanza_FlyRate>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUIItem_SweetBonanza_FlyRate, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIItem_SweetBonanza_FlyRate Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_SweetBonanza_FlyRate, GObject>(go, false);
		}

		public static FUIItem_SweetBonanza_FlyRate GetFromPool(GObject go)
		{
			// Reuses the wrapper that an earlier Awake registered for go; a new one is built only
			// when none is registered.
			var fui = GObjectHelper.Get<FUIItem_SweetBonanza_FlyRate>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			GObject = go;
			// A blank Name is replaced by the Id as text, so Id 42 gives Name "42".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GComponent) go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if (com != null)
			{
				this.Rate = (GTextField)com.GetChild("Rate");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Rate = null;
		}
	}
}
