/*
 * Wraps the slots drop-key item, a plain FairyGUI component, in an ET component and caches its
 * goods image, count text and t0 transition. Instances come from a package lookup, asynchronous
 * loading, an existing object or the GObjectHelper pool path, and each path ends in
 * ComponentFactory.Create so that Awake binds the children. Dispose clears the GObjectHelper entry
 * before nulling the cached parts.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIItem_DropKeyAwakeSystem: AwakeSystem<FUIItem_DropKey, FairyGUI.GObject>
	{
		public override void Awake(FUIItem_DropKey self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_DropKey: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Item_DropKey";
		public FairyGUI.GComponent self;
		public FairyGUI.GImage goods;
		public FairyGUI.GTextField count;
		public FairyGUI.Transition t0;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_DropKey CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_DropKey, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIItem_DropKey> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_DropKey> tcs = new ETModel.ETTaskCompletionSource<FUIItem_DropKey>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIItem_DropKey, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIItem_DropKey Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_DropKey, FairyGUI.GObject>(go, false);
		}

		public static FUIItem_DropKey GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIItem_DropKey>(go) ?? Create(go);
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

			// Any FairyGUI component fits this cast, since self is typed as GComponent rather than
			// as a button or label.
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// goods is cast to GImage, so an element of another type under that name throws
				// here and the children after it stay unbound.
				goods = (FairyGUI.GImage) com.GetChild("goods");
				count = (FairyGUI.GTextField) com.GetChild("count");
				t0 = com.GetTransition("t0");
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
			goods = null;
			count = null;
			t0 = null;
		}
	}
}
