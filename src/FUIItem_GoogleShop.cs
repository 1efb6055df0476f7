/*
 * Wraps an item resource from the Shop package in an ET component and caches its extraControl
 * controller plus its icon, effect, extra, gold, VIP, buy button and old-gold children. The static
 * factories build or accept the FairyGUI object and pass it to ComponentFactory.Create. Given an
 * object, Awake binds the children by name and registers the wrapper with GObjectHelper, and
 * Dispose undoes both.
 */
namespace ETHotfix
{
	public sealed class FUIItem_GoogleShop: FUI
	{
		public const string UIPackageName = "Shop";
		public const string UIResName = "Item_GoogleShop";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller extraControl;
		public FairyGUI.GLoader Icon;
		public FairyGUI.GGraph Icon_Effect;
		public FairyGUI.GLoader Extra;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GTextField VIPNum;
		public FairyGUI.GButton buyButton;
		public FairyGUI.GTextField OldGold;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_GoogleShop CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_GoogleShop, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIItem_GoogleShop> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_GoogleShop> tcs = new ETModel.ETTaskCompletionSource<FUIItem_GoogleShop>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIItem_GoogleShop, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIItem_GoogleShop Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_GoogleShop, FairyGUI.GObject>(go, false);
		}

		public static FUIItem_GoogleShop GetFromPool(FairyGUI.GObject go)
		{
			// When Get finds a wrapper for go, that wrapper is returned and flagged; a new
			// component is built only when none is found.
			var ui = GObjectHelper.Get<FUIItem_GoogleShop>(go) ?? Create(go);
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
				// Id.ToString gives the decimal Id, so an entity with Id 42 and no name is named
				// "42".
				Name = Id.ToString();
			}

			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// The controller and children are read in one pass, so if any cast fails, the
				// fields after it keep their earlier values.
				extraControl = com.GetController("extraControl");
				Icon = (FairyGUI.GLoader) com.GetChild("Icon");
				Icon_Effect = (FairyGUI.GGraph) com.GetChild("Icon_Effect");
				Extra = (FairyGUI.GLoader) com.GetChild("Extra");
				Gold = (FairyGUI.GTextField) com.GetChild("Gold");
				VIPNum = (FairyGUI.GTextField) com.GetChild("VIPNum");
				buyButton = (FairyGUI.GButton) com.GetChild("buyButton");
				OldGold = (FairyGUI.GTextField) com.GetChild("OldGold");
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
			extraControl = null;
			Icon = null;
			Icon_Effect = null;
			Extra = null;
			Gold = null;
			VIPNum = null;
			buyButton = null;
			OldGold = null;
		}
	}
}
