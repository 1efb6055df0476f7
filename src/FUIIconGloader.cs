/*
 * Wraps the Common package's icon loader component and exposes its single GLoader child,
 * playerIcon. FUIBtn_Icon builds one of these for its own playerIcon child and disposes it with
 * itself. All factories pass the GObject to ComponentFactory, and the AwakeSystem then calls
 * Awake. Awake registers the root in GObjectHelper and resolves the loader. Dispose removes the
 * registration and clears both fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIIconGloaderAwakeSystem : AwakeSystem<FUIIconGloader, GObject>
	{
		public override void Awake(FUIIconGloader self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIIconGloader : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##IconGloader";

		public GComponent self;
		public GLoader playerIcon;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIIconGloader.UIPackageName, FUIIconGloader.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIIconGloader.UIPackageName, FUIIconGloader.UIResName, result);
		}

		public static FUIIconGloader CreateInstance()
		{
			return ComponentFactory.Create<FUIIconGloader, GObject>(FUIIconGloader.CreateGObject(),false);
		}

		public static ETTask<FUIIconGloader> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIIconGloader> tcs = new ETTaskCompletionSource<FUIIconGloader>();
			FUIIconGloader.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIIconGloader, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIIconGloader Create(GObject go)
		{
			return ComponentFactory.Create<FUIIconGloader, GObject>(go, false);
		}

		public static FUIIconGloader GetFromPool(GObject go)
		{
			// Reuses the wrapper registered for this object, so a given GObject ends up with one
			// FUIIconGloader.
			FUIIconGloader ui = GObjectHelper.Get<FUIIconGloader>(go);
			if (ui == null)
			{
				ui = FUIIconGloader.Create(go);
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

			// Any GComponent is accepted as the root.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				// A missing child leaves playerIcon null; a child that is not a GLoader throws
				// InvalidCastException.
				playerIcon = (GLoader)goCom.GetChild("playerIcon");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removal is keyed by self, so it must run before self is set to null.
			GObjectHelper.Remove(self);
			self = null;
			playerIcon = null;
		}
	}
}
