/*
 * Binds the Common package's Btn_Skip button to an ETHotfix component whose only cached child is
 * the graph named block. The ObjectSystem class passes the GObject given to
 * ComponentFactory.Create into Awake. Awake sets GObject, defaults Name, casts the object to a
 * button and registers the pair with GObjectHelper. GetFromPool reads that registration to reuse
 * an existing wrapper, and Dispose removes it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_SkipAwakeSystem : AwakeSystem<FUIBtn_Skip, GObject>
	{
		public override void Awake(FUIBtn_Skip self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIBtn_Skip : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "Btn_Skip";

		public GButton self;
		public GGraph block;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIBtn_Skip.UIPackageName, FUIBtn_Skip.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIBtn_Skip.UIPackageName, FUIBtn_Skip.UIResName, result);
		}

		public static FUIBtn_Skip CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Skip, GObject>(FUIBtn_Skip.CreateGObject(),false);
		}

		public static ETTask<FUIBtn_Skip> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_Skip> tcs = new ETTaskCompletionSource<FUIBtn_Skip>();
			FUIBtn_Skip.CreateGObjectAsync(delegate(GObject go)
			{
				// The task completes only when the package calls back with the created object.
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Skip, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIBtn_Skip Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Skip, GObject>(go, false);
		}

		public static FUIBtn_Skip GetFromPool(GObject go)
		{
			FUIBtn_Skip ui = GObjectHelper.Get<FUIBtn_Skip>(go);
			if (ui == null)
			{
				ui = FUIBtn_Skip.Create(go);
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
			
			// A blank or whitespace-only Name falls back to the entity Id, so Id 1001 gives the
			// name "1001".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (GButton)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				block = (GGraph)goCom.GetChild("block");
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
			block = null;
		}
	}
}
