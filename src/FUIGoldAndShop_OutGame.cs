/*
 * Binds the Common package's GoldAndShop_OutGame component, with the same fields as
 * FUIGoldAndShop: the goldNumText field, the Btn_shop button and the t0 transition. It loads a
 * different resource name from the package. The GObject reaches Awake through ComponentFactory and
 * the AwakeSystem. Awake stores the root, defaults Name to the Id, registers the wrapper with
 * GObjectHelper and resolves the children. Dispose is guarded by IsDisposed, then unregisters the
 * root and nulls the cached fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGoldAndShop_OutGameAwakeSystem : AwakeSystem<FUIGoldAndShop_OutGame, GObject>
	{
		public override void Awake(FUIGoldAndShop_OutGame self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIGoldAndShop_OutGame : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##GoldAndShop_OutGame";

		public GComponent self;
		public GTextField goldNumText;
		public GButton Btn_shop;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIGoldAndShop_OutGame.UIPackageName, FUIGoldAndShop_OutGame.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIGoldAndShop_OutGame.UIPackageName, FUIGoldAndShop_OutGame.UIResName, result);
		}

		public static FUIGoldAndShop_OutGame CreateInstance()
		{
			// The object is created and wrapped in one synchronous call.
			return ComponentFactory.Create<FUIGoldAndShop_OutGame, GObject>(FUIGoldAndShop_OutGame.CreateGObject(),false);
		}

		public static ETTask<FUIGoldAndShop_OutGame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIGoldAndShop_OutGame> tcs = new ETTaskCompletionSource<FUIGoldAndShop_OutGame>();
			// The callback builds the wrapper on the created object and completes the task with
			// it.
			FUIGoldAndShop_OutGame.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoldAndShop_OutGame, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIGoldAndShop_OutGame Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoldAndShop_OutGame, GObject>(go, false);
		}

		public static FUIGoldAndShop_OutGame GetFromPool(GObject go)
		{
			FUIGoldAndShop_OutGame ui = GObjectHelper.Get<FUIGoldAndShop_OutGame>(go);
			if (ui == null)
			{
				ui = FUIGoldAndShop_OutGame.Create(go);
			}
			// The flag is set for both reused and new wrappers.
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
				// A blank name becomes the entity Id, so Id 42 gives "42".
				Name = Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				goldNumText = (GTextField)goCom.GetChild("goldNumText");
				// Missing children leave fields null; a child of another type makes the direct
				// cast throw.
				Btn_shop = (GButton)goCom.GetChild("Btn_shop");
				t0 = goCom.GetTransition("t0");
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
			goldNumText = null;
			Btn_shop = null;
			t0 = null;
		}
	}
}
