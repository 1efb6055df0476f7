/*
 * Binds the Common package's collect-key button to an ETHotfix component, caching its red
 * controller and the graph named effect. The factories create or receive the GObject and pass it
 * to ComponentFactory. The AwakeSystem then calls Awake, which fills the fields and maps the
 * object to this wrapper in GObjectHelper. GetFromPool uses that map to return an existing wrapper
 * before making a new one, and Dispose clears the mapping once.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_collectKeyAwakeSystem : AwakeSystem<FUIBtn_collectKey, GObject>
	{
		public override void Awake(FUIBtn_collectKey self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIBtn_collectKey : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Btn_collectKey";

		public GButton self;
		public Controller red;
		public GGraph effect;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIBtn_collectKey.UIPackageName, FUIBtn_collectKey.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIBtn_collectKey.UIPackageName, FUIBtn_collectKey.UIResName, result);
		}

		public static FUIBtn_collectKey CreateInstance()
		{
			// Builds the object immediately; Awake ignores a null object, so a failed creation
			// yields a wrapper with nothing bound.
			return ComponentFactory.Create<FUIBtn_collectKey, GObject>(FUIBtn_collectKey.CreateGObject(),false);
		}

		public static ETTask<FUIBtn_collectKey> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_collectKey> tcs = new ETTaskCompletionSource<FUIBtn_collectKey>();
			FUIBtn_collectKey.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_collectKey, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIBtn_collectKey Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_collectKey, GObject>(go, false);
		}

		public static FUIBtn_collectKey GetFromPool(GObject go)
		{
			FUIBtn_collectKey ui = GObjectHelper.Get<FUIBtn_collectKey>(go);
			if (ui == null)
			{
				ui = FUIBtn_collectKey.Create(go);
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
			GObject = go;
			
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (GButton)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				red = goCom.GetController("red");
				// With a direct cast, a missing child gives null, but a child of another type
				// throws InvalidCastException.
				effect = (GGraph)goCom.GetChild("effect");
			}
		}

		public override void Dispose()
		{
			// Repeat Dispose calls return here, so base disposal and removal from GObjectHelper
			// happen only once.
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			red = null;
			effect = null;
		}
	}
}
