/*
 * Wraps the Mahjong_Main component: it binds the State controller, the normal and free GLoader3D
 * children, the bottom GLoader and ten child components, each wrapped in its own entity type
 * through that type's Create. Creation goes through ComponentFactory, whose awake system for this
 * type calls Awake with the GObject. Dispose clears the plain FairyGUI references and disposes
 * every nested wrapper, so one call here releases the entities this wrapper created.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_MainAwakeSystem : AwakeSystem<FUIMahjong_Main, GObject>
	{
		public override void Awake(FUIMahjong_Main self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_Main : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Main";
		public GComponent self;
		public Controller State;
		public GLoader3D normal;
		public GLoader3D free;
		public FUIMahjong_Sham_Scroll MainScroll_Sham;
		public FUIMahjong_Reel_Scroll MainScroll_Reel;
		public FUIMahjong_Top Top;
		public GLoader bottom;
		public FUIMahjong_Win MainWin;
		public FUIBtn_Mahjong_BuyFreeGame Btn_BuyFree;
		public FUIRoom_ID RoomInfo;
		public FUIGoldAndShop GoldAndShop;
		public FUIInGameTool Menu;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FUISlots_DropGoods DropGoods;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIMahjong_Main CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Main, GObject>(FUIMahjong_Main.CreateGObject());
		}
		public static ETTask<FUIMahjong_Main> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIMahjong_Main> tcs = new ETTaskCompletionSource<FUIMahjong_Main>();
			FUIMahjong_Main.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Main, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Main Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Main, GObject>(go);
		}
		public static FUIMahjong_Main GetFromPool(GObject go)
		{
			FUIMahjong_Main uIMahjong_Main = GObjectHelper.Get<FUIMahjong_Main>(go);
			if (uIMahjong_Main == null)
			{
				uIMahjong_Main = FUIMahjong_Main.Create(go);
			}
			uIMahjong_Main.isFromFGUIPool = true;
			return uIMahjong_Main;
		}
		public void Awake(GObject go)
		{
			// A null go returns before anything is bound, so no fields are set and nothing is
			// registered in GObjectHelper.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent gComponent = go.asCom;
			if (gComponent != null)
			{
				// GetController returns null when the component has no controller named State,
				// leaving this field null.
				this.State = gComponent.GetController("State");
				this.normal = (GLoader3D)gComponent.GetChild("normal");
				this.free = (GLoader3D)gComponent.GetChild("free");
				// Nested children are wrapped by their own types' Create methods, so each gets its
				// own entity with its own fields; the Sham and Reel scroll wrappers go on to wrap
				// their own columns.
				this.MainScroll_Sham = FUIMahjong_Sham_Scroll.Create(gComponent.GetChild("MainScroll_Sham"));
				this.MainScroll_Reel = FUIMahjong_Reel_Scroll.Create(gComponent.GetChild("MainScroll_Reel"));
				this.Top = FUIMahjong_Top.Create(gComponent.GetChild("Top"));
				this.bottom = (GLoader)gComponent.GetChild("bottom");
				this.MainWin = FUIMahjong_Win.Create(gComponent.GetChild("MainWin"));
				this.Btn_BuyFree = FUIBtn_Mahjong_BuyFreeGame.Create(gComponent.GetChild("Btn_BuyFree"));
				this.RoomInfo = FUIRoom_ID.Create(gComponent.GetChild("RoomInfo"));
				this.GoldAndShop = FUIGoldAndShop.Create(gComponent.GetChild("GoldAndShop"));
				this.Menu = FUIInGameTool.Create(gComponent.GetChild("Menu"));
				this.Slots_BottomMenu = FUISlots_BottomMenu.Create(gComponent.GetChild("Slots_BottomMenu"));
				this.DropGoods = FUISlots_DropGoods.Create(gComponent.GetChild("DropGoods"));
			}
		}
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// base.Dispose runs first; GObjectHelper.Remove must still come before self is nulled,
			// because it needs self to find the registration.
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.State = null;
			this.normal = null;
			this.free = null;
			// Nested wrappers are disposed in the order they were declared; each call expects
			// Awake to have set the field.
			this.MainScroll_Sham.Dispose();
			this.MainScroll_Sham = null;
			this.MainScroll_Reel.Dispose();
			this.MainScroll_Reel = null;
			this.Top.Dispose();
			this.Top = null;
			this.bottom = null;
			this.MainWin.Dispose();
			this.MainWin = null;
			this.Btn_BuyFree.Dispose();
			this.Btn_BuyFree = null;
			this.RoomInfo.Dispose();
			this.RoomInfo = null;
			this.GoldAndShop.Dispose();
			this.GoldAndShop = null;
			this.Menu.Dispose();
			this.Menu = null;
			this.Slots_BottomMenu.Dispose();
			this.Slots_BottomMenu = null;
			this.DropGoods.Dispose();
			this.DropGoods = null;
		}
	}
}
