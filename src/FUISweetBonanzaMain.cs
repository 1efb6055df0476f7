/*
 * Wraps the SweetBonanzaMain component of the Slots_SweetBonanza package. It holds a controller
 * State, three transitions, a group, and ten nested components that each get their own wrapper
 * type. The AwakeSystem hands the GObject to Awake, which binds and registers this wrapper in
 * GObjectHelper, reads the controller, builds the child wrappers with their Create methods and
 * reads the transitions. Dispose unregisters this wrapper, disposes each child wrapper it built
 * and clears the controller, group and transition references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanzaMainAwakeSystem : AwakeSystem<FUISweetBonanzaMain, GObject>
	{
		public override void Awake(FUISweetBonanzaMain self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanzaMain : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanzaMain";
		
		public GComponent self;
		/// <summary>
		/// This is the controller named State on the root component; Dispose clears it but does not
		/// dispose it.
		/// </summary>
		public Controller State;
		public FUISweetBonanza_Bg Bg;
		public FUISweetBonanza_Scroll MainScroll;
		public FUISweetBonanza_TopInfo TopInfo;
		public FUISweetBonanza_Win MainWin;
		public GGroup MainGroup;
		public FUIGoldAndShop GoldAndShop;
		public FUISweetBonanza_Left_Menu Left_Menu;
		public FUIRoom_ID RoomInfo;
		public FUIInGameTool Menu;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FUISlots_DropGoods DropGoods;
		/// <summary>
		/// Transitions are read by name from the root; a name missing there leaves the field null.
		/// </summary>
		public Transition Normal_Free;
		public Transition Free_Normal;
		public Transition Reconnect;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISweetBonanzaMain CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanzaMain, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUISweetBonanzaMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanzaMain> tcs = new ETTaskCompletionSource<FUISweetBonanzaMain>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanzaMain, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUISweetBonanzaMain Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanzaMain, GObject>(go, false);
		}

		public static FUISweetBonanzaMain GetFromPool(GObject go)
		{
			var fui = GObjectHelper.Get<FUISweetBonanzaMain>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				// A null object returns before registration, leaving every child field null.
				return;
			}
			
			GObject = go;
			// A blank Name becomes the Id as text, so Id 7 gives Name "7".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GComponent) go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if (com != null)
			{
				this.State = com.GetController("State");
			// Each nested component gets its own wrapper from its type's Create on the child
			// object; Dispose later disposes these wrappers one by one.
			this.Bg = FUISweetBonanza_Bg.Create(com.GetChild("Bg"));
			this.MainScroll = FUISweetBonanza_Scroll.Create(com.GetChild("MainScroll"));
			this.TopInfo = FUISweetBonanza_TopInfo.Create(com.GetChild("TopInfo"));
				this.MainWin = FUISweetBonanza_Win.Create(com.GetChild("MainWin"));
				// MainGroup is only cast, not wrapped, so Dispose just drops the reference.
				this.MainGroup = (GGroup)com.GetChild("MainGroup");
			this.GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
			this.Left_Menu = FUISweetBonanza_Left_Menu.Create(com.GetChild("Left_Menu"));
			this.RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));
			this.Menu = FUIInGameTool.Create(com.GetChild("Menu"));
			this.Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));
			this.DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));
				this.Normal_Free = com.GetTransition("Normal_Free");
				this.Free_Normal = com.GetTransition("Free_Normal");
				this.Reconnect = com.GetTransition("Reconnect");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// Unregistering first keeps GetFromPool from returning this wrapper for the same
			// object after disposal.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.State = null;
			// Child wrappers are disposed in the order they were created in Awake, each before its
			// field is cleared.
			this.Bg.Dispose();
			this.Bg = null;
			this.MainScroll.Dispose();
			this.MainScroll = null;
			this.TopInfo.Dispose();
			this.TopInfo = null;
			this.MainWin.Dispose();
			this.MainWin = null;
			this.MainGroup = null;
			this.GoldAndShop.Dispose();
			this.GoldAndShop = null;
			this.Left_Menu.Dispose();
			this.Left_Menu = null;
			this.RoomInfo.Dispose();
			this.RoomInfo = null;
			this.Menu.Dispose();
			this.Menu = null;
			this.Slots_BottomMenu.Dispose();
			this.Slots_BottomMenu = null;
			this.DropGoods.Dispose();
			this.DropGoods = null;
			this.Normal_Free = null;
			this.Free_Normal = null;
			this.Reconnect = null;
		}
	}
}
