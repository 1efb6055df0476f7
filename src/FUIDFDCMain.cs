/*
 * Wraps the DFDCMain component as an FUI entity covering the main screen. It binds two
 * controllers, three transitions, several text fields, a 3D loader and a set of nested wrappers,
 * including the scroll, menus, free-game overlays and drop display. Awake builds each nested
 * wrapper through its own Create method from the child of the same name, and casts plain FairyGUI
 * children directly. Dispose disposes only the nested wrappers and just nulls the controllers,
 * casts and transitions. Each child added here needs a matching line in both methods.
 */
using System.Collections.Generic;

using FairyGUI;

using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDCMainAwakeSystem : AwakeSystem<FUIDFDCMain,GObject> {
		/// <summary>
		/// Forwards the awake event, carrying the GObject handed to ComponentFactory.Create, into
		/// Awake.
		/// </summary>
		public override void Awake(FUIDFDCMain self,GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIDFDCMain: FUI
	{
		//control
		public GComponent self;
		/// <summary>
		/// The two controllers, state and Bg, are looked up by these exact names in Awake.
		/// </summary>
		public Controller state;
		public Controller Bg;
		//child
		public FUISlotsScroll MainScroll;
		public FUIGoldAndShop GoldAndShop;
		/// <summary>
		/// The four text fields are plain FairyGUI objects with no wrapper entity, so Dispose only
		/// clears them.
		/// </summary>
		public GTextField GrandText;
		public GTextField MajorText;
		public GTextField MinorText;
		public GTextField MiniText;
		public FUIRoom_ID RoomInfo;
		public GLoader3D Cornucopia;
		public FUIJuBaoPen juBaoPen;
		public FUIInGameTool Menu;
		public FUISlots_BottomMenu Slots_BottomMenu;
		/// <summary>
		/// These two are the FUIDFDCFreeGame and FUIDFDCFreeGameWin views defined alongside this
		/// class; this parent creates and disposes their wrappers.
		/// </summary>
		public FUIDFDCFreeGame DFDCFreeGame;
		public FUIDFDCFreeGameWin DFDCFreeGameWin;
		public FUISlots_DropGoods DropGoods;
		//transition
		public Transition bg_normal;
		public Transition bg_FreeGame;
		public Transition PlayJp;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDCMain";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDCMain CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDCMain, GObject>(CreateGObject());
		}

		public static ETTask<FUIDFDCMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDFDCMain> tcs = new ETTaskCompletionSource<FUIDFDCMain>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDCMain, GObject>(go));
			});
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIDFDCMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDCMain, GObject>(go);
		}

		//从对象池获取一个已经实例化的实例
		public static FUIDFDCMain GetFromPool(GObject go)
		{
			// Looks up an existing wrapper for go so a pooled main view keeps the child wrappers
			// it already bound.
			FUIDFDCMain view=GObjectHelper.Get<FUIDFDCMain>(go);
			if(view==null) view = FUIDFDCMain.Create(go);
			view.isFromFGUIPool = true;
			return view;
		}
		
		//构造函数(用UIPackage.CreateObjectFromURL创建专用这个)
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			// The cast to GComponent must succeed, because every child and transition lookup below
			// depends on it.
			self = (GComponent)go;
			
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com != null)
			{
				//get controller
				state = com.GetController("state");
				Bg = com.GetController("Bg");
				//get gchilds
				this.MainScroll = FUISlotsScroll.Create(com.GetChild("MainScroll"));
				this.GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
				this.GrandText = (GTextField)com.GetChild("GrandText");
				this.MajorText = (GTextField)com.GetChild("MajorText");
				this.MinorText = (GTextField)com.GetChild("MinorText");
				this.MiniText = (GTextField)com.GetChild("MiniText");
				this.RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));
				// Cornucopia is a direct cast to GLoader3D, so it is not disposed as an entity
				// later.
				this.Cornucopia = (GLoader3D)com.GetChild("Cornucopia");
				this.juBaoPen = FUIJuBaoPen.Create(com.GetChild("juBaoPen"));
				this.Menu = FUIInGameTool.Create(com.GetChild("Menu"));
				this.Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));
				this.DFDCFreeGame = FUIDFDCFreeGame.Create(com.GetChild("DFDCFreeGame"));
				this.DFDCFreeGameWin = FUIDFDCFreeGameWin.Create(com.GetChild("DFDCFreeGameWin"));
				this.DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));
				//get transition
				this.bg_normal = com.GetTransition("bg_normal");
				this.bg_FreeGame = com.GetTransition("bg_FreeGame");
				this.PlayJp = com.GetTransition("PlayJp");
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
			this.self = null;
			//Dispose controller
			this.state = null;
			this.Bg = null;
			//Dispose gchild
			this.MainScroll.Dispose();
			this.MainScroll = null;
			this.GoldAndShop.Dispose();
			this.GoldAndShop = null;
			this.GrandText = null;
			this.MajorText = null;
			this.MinorText = null;
			this.MiniText = null;
			this.RoomInfo.Dispose();
			this.RoomInfo = null;
			this.Cornucopia = null;
			this.juBaoPen.Dispose();
			this.juBaoPen = null;
			this.Menu.Dispose();
			this.Menu = null;
			this.Slots_BottomMenu.Dispose();
			this.Slots_BottomMenu = null;
			this.DFDCFreeGame.Dispose();
			this.DFDCFreeGame = null;
			this.DFDCFreeGameWin.Dispose();
			this.DFDCFreeGameWin = null;
			this.DropGoods.Dispose();
			this.DropGoods = null;
			//Dispose transition
			this.bg_normal = null;
			this.bg_FreeGame = null;
			this.PlayJp = null;
		}
	}
}
