/*
 * Binds the Common package's free-gold button to an ETHotfix component, caching the movie clip
 * named Movie and the text field named GoldNum. Each static factory gives a GObject to
 * ComponentFactory. The AwakeSystem then calls Awake, which casts the object to a button,
 * registers it with GObjectHelper and fetches both children. Dispose only clears references and
 * the registration; it does not dispose the cached FairyGUI objects.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFreeGoldAwakeSystem : AwakeSystem<FUIFreeGold, GObject>
	{
		public override void Awake(FUIFreeGold self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIFreeGold : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##FreeGold";

		public GButton self;
		public GMovieClip Movie;
		public GTextField GoldNum;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIFreeGold.UIPackageName, FUIFreeGold.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIFreeGold.UIPackageName, FUIFreeGold.UIResName, result);
		}

		public static FUIFreeGold CreateInstance()
		{
			return ComponentFactory.Create<FUIFreeGold, GObject>(FUIFreeGold.CreateGObject(),false);
		}

		public static ETTask<FUIFreeGold> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFreeGold> tcs = new ETTaskCompletionSource<FUIFreeGold>();
			// Starts creation asynchronously; the returned task stays pending until this callback
			// runs.
			FUIFreeGold.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIFreeGold, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIFreeGold Create(GObject go)
		{
			return ComponentFactory.Create<FUIFreeGold, GObject>(go, false);
		}

		public static FUIFreeGold GetFromPool(GObject go)
		{
			FUIFreeGold ui = GObjectHelper.Get<FUIFreeGold>(go);
			if (ui == null)
			{
				ui = FUIFreeGold.Create(go);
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
			
			// Name is only filled when blank, so a name set earlier is kept.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (GButton)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				// A missing child yields null here, while a child of the wrong type throws
				// InvalidCastException.
				Movie = (GMovieClip)goCom.GetChild("Movie");
				GoldNum = (GTextField)goCom.GetChild("GoldNum");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			Movie = null;
			GoldNum = null;
		}
	}
}
