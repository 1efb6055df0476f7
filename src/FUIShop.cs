/*
 * Wraps the Shop package's Shop resource in an ET component and caches its VIP controller, item
 * list, gold display parts, close button and two transitions. Each factory path hands the FairyGUI
 * object to ComponentFactory.Create, whose AwakeSystem calls Awake to bind these members by name
 * and pair the wrapper with the object through GObjectHelper. Dispose checks IsDisposed, runs base
 * cleanup, removes the pairing while self is still set and then drops every cached reference.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIShopAwakeSystem: AwakeSystem<FUIShop, FairyGUI.GObject>
	{
		public override void Awake(FUIShop self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIShop: FUI
	{
		public const string UIPackageName = "Shop";
		public const string UIResName = "Shop";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller MaxVipControl;
		public FairyGUI.GList GoogleList;
		public FairyGUI.GImage jb;
		public FairyGUI.GTextField goldNumText;
		public FairyGUI.GGraph jb_pos;
		public FairyGUI.GButton closeButton;
		public FairyGUI.Transition addGold;
		public FairyGUI.Transition t1;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIShop CreateInstance()
		{
			return ComponentFactory.Create<FUIShop, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIShop> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIShop> tcs = new ETModel.ETTaskCompletionSource<FUIShop>();
			// If FairyGUI never invokes the callback, tcs is never completed and the returned task
			// never finishes.
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIShop, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIShop Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIShop, FairyGUI.GObject>(go, false);
		}

		public static FUIShop GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIShop>(go) ?? Create(go);
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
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

			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				MaxVipControl = com.GetController("MaxVipControl");
				// GoogleList is cast to GList, so the element named GoogleList must be a list
				// component or the cast throws.
				GoogleList = (FairyGUI.GList) com.GetChild("GoogleList");
				jb = (FairyGUI.GImage) com.GetChild("jb");
				goldNumText = (FairyGUI.GTextField) com.GetChild("goldNumText");
				jb_pos = (FairyGUI.GGraph) com.GetChild("jb_pos");
				closeButton = (FairyGUI.GButton) com.GetChild("closeButton");
				// Transitions are looked up after the children, and a missing one leaves its field
				// null.
				addGold = com.GetTransition("addGold");
				t1 = com.GetTransition("t1");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			MaxVipControl = null;
			GoogleList = null;
			jb = null;
			goldNumText = null;
			jb_pos = null;
			closeButton = null;
			addGold = null;
			t1 = null;
		}
	}
}
