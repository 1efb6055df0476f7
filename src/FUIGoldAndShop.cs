/*
 * Binds the Common package's gold-and-shop component, caching the goldNumText field, the Btn_shop
 * button and the transition named t0. Each static factory hands the GObject to ComponentFactory,
 * and the AwakeSystem then calls Awake. Awake stores the root as a GComponent, maps it to this
 * wrapper in GObjectHelper and looks up the children and the transition. GetFromPool reuses a
 * mapped wrapper, and Dispose removes the mapping and clears the references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGoldAndShopAwakeSystem : AwakeSystem<FUIGoldAndShop, GObject>
	{
		public override void Awake(FUIGoldAndShop self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIGoldAndShop : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##GoldAndShop";

		public GComponent self;
		public GTextField goldNumText;
		public GButton Btn_shop;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIGoldAndShop.UIPackageName, FUIGoldAndShop.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIGoldAndShop.UIPackageName, FUIGoldAndShop.UIResName, result);
		}

		public static FUIGoldAndShop CreateInstance()
		{
			return ComponentFactory.Create<FUIGoldAndShop, GObject>(FUIGoldAndShop.CreateGObject(),false);
		}

		public static ETTask<FUIGoldAndShop> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIGoldAndShop> tcs = new ETTaskCompletionSource<FUIGoldAndShop>();
			FUIGoldAndShop.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoldAndShop, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIGoldAndShop Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoldAndShop, GObject>(go, false);
		}

		public static FUIGoldAndShop GetFromPool(GObject go)
		{
			// Returns the wrapper registered by an earlier Awake for this object, or builds a new
			// one only when there is none.
			FUIGoldAndShop ui = GObjectHelper.Get<FUIGoldAndShop>(go);
			if (ui == null)
			{
				ui = FUIGoldAndShop.Create(go);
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

			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				goldNumText = (GTextField)goCom.GetChild("goldNumText");
				Btn_shop = (GButton)goCom.GetChild("Btn_shop");
				// GetTransition returns null when no transition has the name t0, so code that
				// plays it should expect that case.
				t0 = goCom.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			// base.Dispose runs first; the IsDisposed check above keeps a second call from
			// repeating it or removing the mapping twice.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			goldNumText = null;
			Btn_shop = null;
			t0 = null;
		}
	}
}
