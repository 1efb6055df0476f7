/*
 * Wraps a button from the Common UI package in an ETHotfix component. It binds the VIPState
 * controller, the iconKuang loader and two nested wrappers, FUIIconGloader for playerIcon and
 * FUIItem_VipLv for VIP. Every static factory hands a GObject to ComponentFactory.Create. Awake
 * then caches the children and registers this wrapper against the object in GObjectHelper. Dispose
 * undoes that registration and also disposes both nested wrappers.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIBtn_Icon : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Btn_Icon";

		public GButton self;
		public Controller VIPState;
		public FUIIconGloader playerIcon;
		public GLoader iconKuang;
		public FUIItem_VipLv VIP;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIBtn_Icon.UIPackageName, FUIBtn_Icon.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIBtn_Icon.UIPackageName, FUIBtn_Icon.UIResName, result);
		}

		public static FUIBtn_Icon CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Icon, GObject>(FUIBtn_Icon.CreateGObject(),false);
		}

		public static ETTask<FUIBtn_Icon> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_Icon> tcs = new ETTaskCompletionSource<FUIBtn_Icon>();
			FUIBtn_Icon.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Icon, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIBtn_Icon Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Icon, GObject>(go, false);
		}

		public static FUIBtn_Icon GetFromPool(GObject go)
		{
			// Looks up the wrapper that Awake registered for this object, so the same GObject is
			// not wrapped twice; only when none is found is a new one created.
			FUIBtn_Icon ui = GObjectHelper.Get<FUIBtn_Icon>(go);
			if (ui == null)
			{
				ui = FUIBtn_Icon.Create(go);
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

			// The cast throws InvalidCastException unless the object is a GButton; because GButton
			// derives from GComponent, goCom below is non-null whenever this cast succeeds.
			self = (GButton)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				VIPState = goCom.GetController("VIPState");
				// Create builds nested wrappers that this component owns; Dispose below must
				// release them.
				playerIcon = FUIIconGloader.Create(goCom.GetChild("playerIcon"));
				iconKuang = (GLoader)goCom.GetChild("iconKuang");
				VIP = FUIItem_VipLv.Create(goCom.GetChild("VIP"));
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
			VIPState = null;
			playerIcon.Dispose();
			playerIcon = null;
			iconKuang = null;
			VIP.Dispose();
			VIP = null;
		}
	}
}
