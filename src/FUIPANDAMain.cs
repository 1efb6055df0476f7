/*
 * Wraps the PANDAMain screen. Awake binds its "Bg" controller, the Btn_FreeGameChoice button and
 * the "FreeGameAdd" transition. It also builds seven nested wrappers: MainScroll, RoomInfo,
 * GoldAndShop, Menu, Slots_BottomMenu, FreeGameAdd and DropGoods. Each nested wrapper is a
 * separate component made by its class's Create, so Dispose disposes all seven before dropping the
 * references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It forwards the GObject given to
	/// ComponentFactory into FUIPANDAMain.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDAMainAwakeSystem : AwakeSystem<FUIPANDAMain, GObject>
	{
		public override void Awake(FUIPANDAMain self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDAMain : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDAMain";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller Bg;
		public FUIPANDASlotsScroll MainScroll;
		public FUIRoom_ID RoomInfo;
		public FUIGoldAndShop GoldAndShop;
		public FUIInGameTool Menu;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FairyGUI.GButton Btn_FreeGameChoice;
		public FUIPANDAFreeGameAdd FreeGameAdd;
		public FUISlots_DropGoods DropGoods;
		public FairyGUI.Transition FreeGameAdd_2;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIPANDAMain CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDAMain, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The returned task completes inside FairyGUI's async-creation callback, after the wrapper
        /// for the new object has been made.
        /// </summary>
        public static ETTask<FUIPANDAMain> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDAMain> tcs = new ETTaskCompletionSource<FUIPANDAMain>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDAMain, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDAMain Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDAMain, GObject>(go, false);
        }

        /// <summary>
        /// Gives back the wrapper registered on go when one exists, otherwise creates one. Both
        /// cases set isFromFGUIPool.
        /// </summary>
        public static FUIPANDAMain GetFromPool(GObject go)
        {
            FUIPANDAMain fui = GObjectHelper.Get<FUIPANDAMain>(go);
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
                return;
            }
			
            this.GObject = go;
            // A blank or whitespace name is replaced by the Id as text, so Id 7 gives "7".
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
				Bg = com.GetController("Bg");
				
				//另外的封装界面
				MainScroll = FUIPANDASlotsScroll.Create(com.GetChild("MainScroll"));
				RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));		
				GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));		
				Menu = FUIInGameTool.Create(com.GetChild("Menu"));	
				Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));		
				Btn_FreeGameChoice = (GButton)com.GetChild("Btn_FreeGameChoice");
				// The FreeGameAdd child is wrapped as FUIPANDAFreeGameAdd, so its timesText and t2
				// are reached through this field.
				FreeGameAdd = FUIPANDAFreeGameAdd.Create(com.GetChild("FreeGameAdd"));		
				DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));		
				// The transition is named "FreeGameAdd" like the child, so it is stored in
				// FreeGameAdd_2.
				FreeGameAdd_2 = com.GetTransition("FreeGameAdd");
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
			// The nested wrappers are disposed one by one before each reference is cleared,
			// because each was created by this Awake.
			MainScroll.Dispose(); this.MainScroll = null;
			RoomInfo.Dispose(); this.RoomInfo = null;
			GoldAndShop.Dispose(); this.GoldAndShop = null;
			Menu.Dispose(); this.Menu = null;
			Slots_BottomMenu.Dispose(); this.Slots_BottomMenu = null;
			Btn_FreeGameChoice = null;
			FreeGameAdd.Dispose(); this.FreeGameAdd = null;
			DropGoods.Dispose(); this.DropGoods = null;
			FreeGameAdd_2 = null;
		}

	}
}
