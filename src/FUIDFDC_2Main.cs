/*
 * Builds the DFDC_2Main screen as an entity that caches two controllers, four text fields, three
 * groups, a 3D loader, three transitions and nine nested wrappers. The nested wrappers include the
 * jubaopen and the reel scroll from this package, plus shared room, shop, menu, bottom menu, free
 * game and drop goods parts. The AwakeSystem passes the FairyGUI object to Awake, which registers
 * it with GObjectHelper and creates each nested wrapper from the matching named child. Dispose
 * unregisters the object, disposes those nested wrappers and clears the remaining references, so
 * it depends on Awake having populated them.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2MainAwakeSystem : AwakeSystem<FUIDFDC_2Main ,GObject>
	{
		public override void Awake(FUIDFDC_2Main self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2Main: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2Main";
		public GComponent self;
		public Controller state;
		public Controller Bg;
		public FUIDFDC_2JuBaoPen juBaoPen;
		public FUIDFDC_2SlotsScroll MainScroll;
		public GTextField GrandText;
		public GTextField MajorText;
		public GTextField MinorText;
		public GTextField MiniText;
		public GGroup left_Symbol;
		public GGroup left;
		public GGroup right_Symbol;
		public GLoader3D Cornucopia;
		public FUIRoom_ID RoomInfo;
		public FUIGoldAndShop GoldAndShop;
		public FUIInGameTool Menu;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FUIDFDC_2FreeGame DFDCFreeGame;
		public FUIDFDC_2FreeGameWin DFDCFreeGameWin;
		public FUISlots_DropGoods DropGoods;
		public Transition bg_normal;
		public Transition bg_FreeGame;
		public Transition PlayJp;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIDFDC_2Main CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2Main, GObject>(CreateGObject());
		}
		
		/// <summary>
		/// Completes the returned task from inside FairyGUI's load callback, so awaiting callers
		/// resume only after Awake has bound the whole nested hierarchy.
		/// </summary>
		public static async ETModel.ETTask<FUIDFDC_2Main> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2Main> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2Main>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2Main, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2Main Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2Main, GObject>(go);
		}

		/// <summary>
		/// Looks up the wrapper registered for go and builds a new one only when none exists; the
		/// result is marked as coming from the FairyGUI pool.
		/// </summary>
		public static FUIDFDC_2Main GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2Main>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2Main.Create(go);
			}

			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go is null)
			{
				return;
			}
			
			this.GObject = go;
			
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp is object)
			{
				state = comp.GetController("state");
				Bg = comp.GetController("Bg");
				// Each nested wrapper is created around its named child, which runs that wrapper's
				// own Awake and registration. For juBaoPen and MainScroll, a child missing from
				// the layout makes GetChild return null, so the wrapper's Awake binds nothing.
				juBaoPen = FUIDFDC_2JuBaoPen.Create(comp.GetChild("juBaoPen"));	
				MainScroll = FUIDFDC_2SlotsScroll.Create(comp.GetChild("MainScroll"));	
				GrandText = (GTextField)comp.GetChild("GrandText");
				MajorText = (GTextField)comp.GetChild("MajorText");
				MinorText = (GTextField)comp.GetChild("MinorText");
				MiniText = (GTextField)comp.GetChild("MiniText");
				left_Symbol = (GGroup)comp.GetChild("left_Symbol");
				left = (GGroup)comp.GetChild("left");
				right_Symbol = (GGroup)comp.GetChild("right_Symbol");
				Cornucopia = (GLoader3D)comp.GetChild("Cornucopia");
				RoomInfo = FUIRoom_ID.Create(comp.GetChild("RoomInfo"));	
				GoldAndShop = FUIGoldAndShop.Create(comp.GetChild("GoldAndShop"));	
				Menu = FUIInGameTool.Create(comp.GetChild("Menu"));	
				Slots_BottomMenu = FUISlots_BottomMenu.Create(comp.GetChild("Slots_BottomMenu"));	
				DFDCFreeGame = FUIDFDC_2FreeGame.Create(comp.GetChild("DFDCFreeGame"));	
				DFDCFreeGameWin = FUIDFDC_2FreeGameWin.Create(comp.GetChild("DFDCFreeGameWin"));	
				DropGoods = FUISlots_DropGoods.Create(comp.GetChild("DropGoods"));	
				bg_normal = comp.GetTransition("bg_normal");
				bg_FreeGame = comp.GetTransition("bg_FreeGame");
				PlayJp = comp.GetTransition("PlayJp");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			
			state = null;
			Bg = null;
			// Only the nested wrappers are disposed; the controllers, text fields, groups, loader
			// and transitions are just cleared.
			juBaoPen.Dispose();
			juBaoPen = null;
			MainScroll.Dispose();
			MainScroll = null;
			GrandText = null;
			MajorText = null;
			MinorText = null;
			MiniText = null;
			left_Symbol = null;
			left = null;
			right_Symbol = null;
			Cornucopia = null;
			RoomInfo.Dispose();
			RoomInfo = null;
			GoldAndShop.Dispose();
			GoldAndShop = null;
			Menu.Dispose();
			Menu = null;
			Slots_BottomMenu.Dispose();
			Slots_BottomMenu = null;
			DFDCFreeGame.Dispose();
			DFDCFreeGame = null;
			DFDCFreeGameWin.Dispose();
			DFDCFreeGameWin = null;
			DropGoods.Dispose();
			DropGoods = null;
			bg_normal = null;
			bg_FreeGame = null;
			PlayJp = null;
		}
	}
}
