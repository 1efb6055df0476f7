/*
 * Wraps a large composite component with a State controller, a shake transition, two plain
 * FairyGUI children and thirteen nested wrappers for its sub-panels. Awake casts and registers the
 * root, then builds each nested wrapper with its own Create on the child of the matching name, so
 * this entity owns them all. Dispose runs base disposal, unregisters the root, disposes each
 * nested wrapper and clears every reference. The controller and the transition are only nulled.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatotMainAwakeSystem : AwakeSystem<FUIGatotMain, FairyGUI.GObject>
    {
        public override void Awake(FUIGatotMain self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatotMain: FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "GatotMain";

        public FairyGUI.GComponent self;
        /// <summary>
        /// A controller named "State" with a capital S, which GetController matches by that exact
        /// name.
        /// </summary>
        public FairyGUI.Controller State;
        public FUIGatot_Bg Bg;
        public FUIGatot_Left_Menu Left_Menu;
        public FUIGatot_Free_Info FreeInfo;
        /// <summary>
        /// MainWinKuang and MainWin share the FUIGatot_Win type but are separate entities bound to
        /// different children.
        /// </summary>
        public FUIGatot_Win MainWinKuang;
        public FUIGatot_Scroll MainScroll;
        public FUIGatot_TopInfo TopInfo;
        public FUIGatot_Win MainWin;
        public FairyGUI.GGroup MainGroup;
        public FUIGoldAndShop GoldAndShop;
        public FUIRoom_ID RoomInfo;
        public FUIGatot_Record Record;
        public FairyGUI.GLoader3D Character;
        public FUIInGameTool Menu;
        public FUISlots_BottomMenu Slots_BottomMenu;
        public FUISlots_DropGoods DropGoods;
        /// <summary>
        /// A transition fetched by name with GetTransition, not a child object.
        /// </summary>
        public FairyGUI.Transition shake;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIGatotMain实例, 并自动查找组件
        /// </summary>
        public static FUIGatotMain CreateInstance()
        {
            return FUIGatotMain.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIGatotMain实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIGatotMain> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIGatotMain> tcs = new ETModel.ETTaskCompletionSource<FUIGatotMain>();
            // The await completes only when FairyGUI invokes this callback, which wraps go and,
            // through Awake, all thirteen nested wrappers.
            FUIGatotMain.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIGatotMain.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIGatotMain Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatotMain,FairyGUI.GObject>(go, false);
        }

        public static FUIGatotMain GetFromPool(FairyGUI.GObject go)
        {
            // The lookup uses the same root object that Awake registered, so an already-bound
            // instance is reused with its nested wrappers intact.
            FUIGatotMain fui = GObjectHelper.Get<FUIGatotMain>(go);
            if (fui == null) 
            {
                fui = Create(go);
            }

            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {

            if (null == go)
            {
                return;
            }

            // GObject is stored before any child lookup, so it is set even if a later cast throws.
            this.GObject = go;
            if(string.IsNullOrWhiteSpace(Name))
            {
               this.Name = Id.ToString();
            }
            this.self = (FairyGUI.GComponent)this.GObject;

            GObjectHelper.Add(this.self, this);

            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                this.State = com.GetController("State");
                // Nested wrappers are created in this order. A failing cast on an earlier line
                // leaves the ones after it unbound.
                this.Bg = FUIGatot_Bg.Create(com.GetChild("Bg"));
                this.Left_Menu = FUIGatot_Left_Menu.Create(com.GetChild("Left_Menu"));
                this.FreeInfo = FUIGatot_Free_Info.Create(com.GetChild("FreeInfo"));
                this.MainWinKuang = FUIGatot_Win.Create(com.GetChild("MainWinKuang"));
                this.MainScroll = FUIGatot_Scroll.Create(com.GetChild("MainScroll"));
                this.TopInfo = FUIGatot_TopInfo.Create(com.GetChild("TopInfo"));
                this.MainWin = FUIGatot_Win.Create(com.GetChild("MainWin"));
                // MainGroup and Character are plain FairyGUI objects, so they are cast rather than
                // wrapped.
                this.MainGroup = (FairyGUI.GGroup)com.GetChild("MainGroup");
                this.GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
                this.RoomInfo = FUIRoom_ID.Create(com.GetChild("RoomInfo"));
                this.Record = FUIGatot_Record.Create(com.GetChild("Record"));
                this.Character = (FairyGUI.GLoader3D)com.GetChild("Character");
                this.Menu = FUIInGameTool.Create(com.GetChild("Menu"));
                this.Slots_BottomMenu = FUISlots_BottomMenu.Create(com.GetChild("Slots_BottomMenu"));
                this.DropGoods = FUISlots_DropGoods.Create(com.GetChild("DropGoods"));
                // shake comes from the root's transitions, so it stays null if Awake returned
                // early on a null go.
                this.shake = com.GetTransition("shake");
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            // Base disposal runs before the nested wrappers are disposed. The IsDisposed guard
            // keeps a second call from disposing them again.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            this.State = null;
            this.Bg.Dispose();
            this.Bg = null;
            this.Left_Menu.Dispose();
            this.Left_Menu = null;
            this.FreeInfo.Dispose();
            this.FreeInfo = null;
            this.MainWinKuang.Dispose();
            this.MainWinKuang = null;
            this.MainScroll.Dispose();
            this.MainScroll = null;
            this.TopInfo.Dispose();
            this.TopInfo = null;
            this.MainWin.Dispose();
            this.MainWin = null;
            // The group, the loader, the controller and the transition have no wrapper of their
            // own, so only their references are dropped.
            this.MainGroup = null;
            this.GoldAndShop.Dispose();
            this.GoldAndShop = null;
            this.RoomInfo.Dispose();
            this.RoomInfo = null;
            this.Record.Dispose();
            this.Record = null;
            this.Character = null;
            this.Menu.Dispose();
            this.Menu = null;
            this.Slots_BottomMenu.Dispose();
            this.Slots_BottomMenu = null;
            this.DropGoods.Dispose();
            this.DropGoods = null;
            this.shake = null;
        }
    }
}
