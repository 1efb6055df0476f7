/*
 * Wraps the WL_2Main component of package Slots_WL_2@WL_2Game, binding one controller, four text
 * fields, four 3D loaders, a group, a loader, a transition and nine nested FUI wrappers. Awake is
 * reached through the awake system when ComponentFactory.Create runs; it resolves every child by
 * name and builds the nested wrappers with their own Create methods. This wrapper owns those
 * nested instances, so Dispose disposes each one before nulling its field. Plain FairyGUI objects
 * are only dereferenced.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2MainAwakeSystem : AwakeSystem<FUIWL_2Main, GObject> {
		public override void Awake(FUIWL_2Main self, GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIWL_2Main: FUI
	{
		public const string UIPackageName = "Slots_WL_2@WL_2Game";
		public const string UIResName = "WL_2Main";
		public GComponent self;
		public Controller Bg;
		public FUIWL_2Flower Flower;
		public FUIWL_2SlotsScroll MainScroll;
		public GTextField MiniText;
		public GLoader3D JPBoom1;
		public GTextField MinorText;
		public GLoader3D JPBoom2;
		public GTextField MajorText;
		public GLoader3D JPBoom3;
		public GTextField GrandText;
		public GLoader3D JPBoom4;
		public GGroup JPBoom;
		public FUIRoom_ID RoomInfo;
		public FUIGoldAndShop GoldAndShop;
		public FUIInGameTool Menu;
		public GLoader LongIcon;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FUIWL_2JpMain JpMain;
		public FUIWL_2FreeGameAdd WLFreeGameAdd;
		public FUISlots_DropGoods DropGoods;
		public Transition FreeGameAdd;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_2Main CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_2Main, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIWL_2Main> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWL_2Main>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_2Main, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWL_2Main Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_2Main, GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper that Awake already registered for go when there is one and otherwise
		/// builds a fresh one; both paths set isFromFGUIPool.
		/// </summary>
		public static FUIWL_2Main GetFromPool(GObject go)
		{
			FUIWL_2Main fui = GObjectHelper.Get<FUIWL_2Main>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (null == go)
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

			var com = go.asCom;
			if (null != com)
			{
				Bg = com.GetController("Bg");
				// Nested wrappers are created here and disposed in Dispose. Each Create wraps the
				// named existing child instead of instantiating a new object from the package.
				Flower = FUIWL_2Flower.Create(com.GetChild("Flower"));
				MainScroll = FUIWL_2SlotsScroll.Create(com.GetChild("MainScroll"));
				MiniText = (GTextField)com.GetChild("MiniText");
				JPBoom1 = (GLoader3D)com.GetChild("JPBoom1");
				MinorText = (GTextField)com.GetChild("MinorText");
				JPBoom2 = (GLoader3D)com.GetChild("JPBoom2");
				MajorText = (GTextField)com.GetChild("MajorText");
				JPBoom3 = (GLoader3D)com.GetChild("JPBoom3");
				GrandText = (GTextField)com.GetChild("GrandText");
				JPBoom4 = (GLoader3D)com.GetChild("JPBoom4");
				JPBoom = (GGroup)com.GetChild("JPBoom");
				RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));
				GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
				Menu = FUIInGameTool.Create(com.GetChild("Menu"));
				LongIcon = (GLoader)com.GetChild("LongIcon");
				Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));
				JpMain = FUIWL_2JpMain.Create(com.GetChild("JpMain"));
				WLFreeGameAdd = FUIWL_2FreeGameAdd.Create(com.GetChild("WLFreeGameAdd"));
				DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));
				// FreeGameAdd is this component's transition; the nested wrapper for the free-game
				// child is the separate WLFreeGameAdd field.
				FreeGameAdd = com.GetTransition("FreeGameAdd");
			}
		}

		/// <summary>
		/// The IsDisposed guard makes every call after the first do nothing.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();  // 必须调用基类Dispose
			GObjectHelper.Remove(self);
			self = null;
			Bg = null;
			// Each nested wrapper is disposed before its field is cleared, so it releases its own
			// state as well.
			Flower.Dispose();
			Flower = null;
			MainScroll.Dispose();
			MainScroll = null;
			MiniText = null;
			JPBoom1 = null;
			MinorText = null;
			JPBoom2 = null;
			MajorText = null;
			JPBoom3 = null;
			GrandText = null;
			JPBoom4 = null;
			JPBoom = null;
			RoomInfo.Dispose();
			RoomInfo = null;
			GoldAndShop.Dispose();
			GoldAndShop = null;
			Menu.Dispose();
			Menu = null;
			LongIcon = null;
			Slots_BottomMenu.Dispose();
			Slots_BottomMenu = null;
			JpMain.Dispose();
			JpMain = null;
			WLFreeGameAdd.Dispose();
			WLFreeGameAdd = null;
			DropGoods.Dispose();
			DropGoods = null;
			FreeGameAdd = null;
		}
	}
}
