/*
 * Binds the Common package's FloatingMenu component, caching its four child buttons: Btn_LookInfo,
 * Btn_Chat, Btn_AddBlackList and Btn_Report. It can be created synchronously, asynchronously or
 * from an existing object. In every case ComponentFactory and the AwakeSystem route the GObject
 * into Awake. Awake stores it as a GComponent, registers it with GObjectHelper and looks up the
 * buttons by name. Dispose guards against repeat calls, unregisters the object and nulls each
 * cached button.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFloatingMenuAwakeSystem : AwakeSystem<FUIFloatingMenu, GObject>
	{
		public override void Awake(FUIFloatingMenu self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIFloatingMenu : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "FloatingMenu";

		public GComponent self;
		public GButton Btn_LookInfo;
		public GButton Btn_Chat;
		public GButton Btn_AddBlackList;
		public GButton Btn_Report;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIFloatingMenu.UIPackageName, FUIFloatingMenu.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIFloatingMenu.UIPackageName, FUIFloatingMenu.UIResName, result);
		}

		public static FUIFloatingMenu CreateInstance()
		{
			// The synchronous route creates the menu object and its wrapper in one call.
			return ComponentFactory.Create<FUIFloatingMenu, GObject>(FUIFloatingMenu.CreateGObject(),false);
		}

		public static ETTask<FUIFloatingMenu> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFloatingMenu> tcs = new ETTaskCompletionSource<FUIFloatingMenu>();
			FUIFloatingMenu.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIFloatingMenu, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIFloatingMenu Create(GObject go)
		{
			return ComponentFactory.Create<FUIFloatingMenu, GObject>(go, false);
		}

		public static FUIFloatingMenu GetFromPool(GObject go)
		{
			FUIFloatingMenu ui = GObjectHelper.Get<FUIFloatingMenu>(go);
			if (ui == null)
			{
				ui = FUIFloatingMenu.Create(go);
			}
			// The flag is set whether the wrapper was found or freshly created.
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

			// Unlike the button wrappers, the root here is cast to GComponent, so any component
			// object passes this cast.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				// Each lookup is by child name; a missing child leaves its field null, while a
				// child that is not a button throws InvalidCastException.
				Btn_LookInfo = (GButton)goCom.GetChild("Btn_LookInfo");
				Btn_Chat = (GButton)goCom.GetChild("Btn_Chat");
				Btn_AddBlackList = (GButton)goCom.GetChild("Btn_AddBlackList");
				Btn_Report = (GButton)goCom.GetChild("Btn_Report");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removal comes after base.Dispose and before self is cleared, because the
			// registration is keyed by self.
			GObjectHelper.Remove(self);
			self = null;
			Btn_LookInfo = null;
			Btn_Chat = null;
			Btn_AddBlackList = null;
			Btn_Report = null;
		}
	}
}
