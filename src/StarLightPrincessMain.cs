/*
 * Wraps the main game screen of the StarLightPrincess package: a State controller, a shake
 * transition, a group and fourteen nested child wrappers, among them the background, scroll, win
 * display, menus and the lightning pool. Awake is reached through the awake system from any
 * factory. It binds the object, registers it in GObjectHelper and creates each child wrapper from
 * the child of the same name. Dispose disposes this wrapper and removes its pairing. It then
 * disposes all fourteen child wrappers and nulls the controller, group and transition, which are
 * plain FairyGUI references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIStarLightPrincessMainAwakeSystem : AwakeSystem<FUIStarLightPrincessMain,GObject>
	{
		public override void Awake(FUIStarLightPrincessMain self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIStarLightPrincessMain : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincessMain";
		
		public GComponent self;
		
		/// <summary>
		/// Controller named State on the main component; it is looked up in Awake and only nulled
		/// on Dispose.
		/// </summary>
		public Controller State;
		
		public FUIStarLightPrincess_Bg Bg;

		public FUIStarLightPrincess_Left_Menu Left_Menu;

		public FUIStarLightPrincess_Free_Info FreeInfo;

		public FUIStarLightPrincess_Scroll MainScroll;

		public FUIStarLightPrincess_TopInfo TopInfo;

		public FUIStarLightPrincess_Win MainWin;

		/// <summary>
		/// Plain FairyGUI group from the child named MaiGroup; unlike the wrappers around it, it
		/// needs no Dispose call.
		/// </summary>
		public GGroup MaiGroup;

		public FUIStarLightPrincess_Record Record;

		public FUIGoldAndShop GoldAndShop;

		public FUIRoom_ID RoomInfo;

		public FUIStarLightPrincess_Character Character;

		public FUIInGameTool Menu;

		public FUISlots_BottomMenu Slots_BottomMenu;

		public FUISlots_DropGoods DropGoods;

		/// <summary>
		/// Built with FUIStarLightPrincessLightningPool.Create, so its own awake binds its state
		/// controller and pairs its object in GObjectHelper separately from this screen.
		/// </summary>
		public FUIStarLightPrincessLightningPool LightningPool;

		/// <summary>
		/// Transition named shake, fetched in Awake; Dispose only drops the reference.
		/// </summary>
		public Transition shake;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIStarLightPrincessMain CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincessMain, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIStarLightPrincessMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIStarLightPrincessMain> tcs = new ETTaskCompletionSource<FUIStarLightPrincessMain>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincessMain, GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIStarLightPrincessMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincessMain, GObject>(go);
		}
		
		public static FUIStarLightPrincessMain GetFromPool(GObject go)
		{
			// Returns the wrapper that Awake registered for go if there is one, so repeated calls
			// with the same screen object share one instance.
			FUIStarLightPrincessMain fui= GObjectHelper.Get<FUIStarLightPrincessMain>(go);
			if(fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}
	
		public void Awake(GObject go)
		{	
			if(go == null)
			{
				return;
			}
			this.GObject = go;

			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.State = com.GetController("State");
			// Each child wrapper is created from the child object of the same name; Dispose below
			// disposes every one of them.
			this.Bg = FUIStarLightPrincess_Bg.Create(com.GetChild("Bg"));
			this.Left_Menu = FUIStarLightPrincess_Left_Menu.Create(com.GetChild("Left_Menu"));
			this.FreeInfo = FUIStarLightPrincess_Free_Info.Create(com.GetChild("FreeInfo"));
			this.MainScroll = FUIStarLightPrincess_Scroll.Create(com.GetChild("MainScroll"));
			this.TopInfo = FUIStarLightPrincess_TopInfo.Create(com.GetChild("TopInfo"));
			this.MainWin = FUIStarLightPrincess_Win.Create(com.GetChild("MainWin"));
			this.MaiGroup = (GGroup)com.GetChild("MaiGroup");
			this.Record = FUIStarLightPrincess_Record.Create(com.GetChild("Record"));
			this.GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
			this.RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));
			this.Character = FUIStarLightPrincess_Character.Create(com.GetChild("Character"));
			this.Menu = FUIInGameTool.Create(com.GetChild("Menu"));
			this.Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));
			this.DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));
			this.LightningPool = FUIStarLightPrincessLightningPool.Create(com.GetChild("LightningPool"));
			this.shake = com.GetTransition("shake");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// The IsDisposed guard above stops a second call before the children are disposed
			// again.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.State = null;
			this.Bg.Dispose();
			this.Bg = null;
			this.Left_Menu.Dispose();
			this.Left_Menu = null;
			this.FreeInfo.Dispose();
			this.FreeInfo = null;
			this.MainScroll.Dispose();
			this.MainScroll = null;
			this.TopInfo.Dispose();
			this.TopInfo = null;
			this.MainWin.Dispose();
			this.MainWin = null;
			this.MaiGroup = null;
			this.Record.Dispose();
			this.Record = null;
			this.GoldAndShop.Dispose();
			this.GoldAndShop = null;
			this.RoomInfo.Dispose();
			this.RoomInfo = null;
			this.Character.Dispose();
			this.Character = null;
			this.Menu.Dispose();
			this.Menu = null;
			this.Slots_BottomMenu.Dispose();
			this.Slots_BottomMenu = null;
			this.DropGoods.Dispose();
			this.DropGoods = null;
			this.LightningPool.Dispose();
			this.LightningPool = null;
			this.shake = null;
		}
	}
}
