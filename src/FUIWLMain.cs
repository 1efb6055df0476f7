/*
 * Binds the main Slots_WL game screen to an FUI entity and exposes its parts. These are a
 * background controller, two loaders, one transition, and eight child FUI wrappers such as the
 * scroll area, menus and drop-goods panel. Creation flows through the static factories into
 * ComponentFactory, and the awake system then calls Awake. Awake registers the wrapper with
 * GObjectHelper and resolves every part by its name in the component. Dispose unregisters the
 * wrapper, disposes each child wrapper and clears all references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLMainAwakeSystem : AwakeSystem<FUIWLMain, GObject>
	{
		public override void Awake(FUIWLMain self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWLMain: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WLMain";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller Bg;
		public FUIWL_SlotsScroll MainScroll;
		public FairyGUI.GLoader FlyEndPos;
		public FairyGUI.GLoader LongIcon;
		public FUIFlower Flower;
		public FUIRoom_ID RoomInfo;
		public FUIInGameTool Menu;
		public FUIGoldAndShop GoldAndShop;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FUIWLFreeGameAdd WLFreeGameAdd;
		public FUISlots_DropGoods DropGoods;
		public FairyGUI.Transition FreeGameAdd;
		#region 页面工厂

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWLMain CreateInstance()
		{
			return ComponentFactory.Create<FUIWLMain, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWLMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWLMain> tcs = new ETTaskCompletionSource<FUIWLMain>();
			
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWLMain, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWLMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIWLMain,GObject>(go);
		}

		public static FUIWLMain GetFromPool(GObject go)
		{
			FUIWLMain fui = GObjectHelper.Get<FUIWLMain>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		#endregion

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;

			this.GObject = go;
			// A wrapper without a name takes its Id as text; for example, Id 1001 gives the name
			// "1001".
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			// Registering before the children are built means GetFromPool can find this wrapper by
			// its GObject from this point on.
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				Bg = com.GetController("Bg");
				// Child FUI wrappers are created through their own factories, while the loaders
				// and the transition are plain FairyGUI lookups cast to their types. A child of
				// the wrong type makes its cast throw.
				MainScroll = FUIWL_SlotsScroll.Create(com.GetChild("MainScroll"));
				FlyEndPos = (FairyGUI.GLoader)com.GetChild("FlyEndPos");
				LongIcon = (FairyGUI.GLoader)com.GetChild("LongIcon");
				Flower = FUIFlower.Create(com.GetChild("Flower"));
				RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));
				Menu = FUIInGameTool.Create(com.GetChild("Menu"));
				GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
				Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));
				WLFreeGameAdd = FUIWLFreeGameAdd.Create(com.GetChild("WLFreeGameAdd"));
				DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));
				FreeGameAdd = (FairyGUI.Transition)com.GetTransition("FreeGameAdd");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			Bg = null;
			// Each child wrapper is disposed before its field is cleared, since each is an FUI
			// entity of its own. Plain FairyGUI references such as Bg, the loaders and FreeGameAdd
			// are only set to null.
			MainScroll.Dispose();
			MainScroll = null;
			FlyEndPos = null;
			LongIcon = null;
			Flower.Dispose();
			Flower = null;
			RoomInfo.Dispose();
			RoomInfo = null;
			Menu.Dispose();
			Menu = null;
			GoldAndShop.Dispose();
			GoldAndShop = null;
			Slots_BottomMenu.Dispose();
			Slots_BottomMenu = null;
			WLFreeGameAdd.Dispose();
			WLFreeGameAdd = null;
			DropGoods.Dispose();
			DropGoods = null;
			FreeGameAdd = null;
		}

	}
}
