/*
 * Wraps the PigBank_Main screen as an FUI entity and binds, in one Awake pass, its controller,
 * transitions, plain FairyGUI widgets and many nested wrappers. Nested parts are built with their
 * own Create methods, so waking this screen cascades downward; for example, MainScroll wraps five
 * scroll columns and MainLongGoldScroll wraps five long-gold items. Dispose walks the same fields,
 * disposing the nested wrappers and only dropping references to raw FairyGUI objects. Children are
 * found by exact name, so the editor layout and these names must agree.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIPigBank_MainAwakeSystem : AwakeSystem<FUIPigBank_Main, FairyGUI.GObject>
    {
        /// <summary>
        /// Forwards the factory's GObject argument into the instance Awake, so all binding stays in
        /// one method.
        /// </summary>
        public override void Awake(FUIPigBank_Main self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIPigBank_Main: FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_Main";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Looked up by name with GetController, so it is null if the component defines no
        /// controller called State.
        /// </summary>
        public FairyGUI.Controller State;
        public FairyGUI.GLoader bg;
        public FairyGUI.GLoader kuang_bg;
        public FairyGUI.GTextField GrandText;
        public FairyGUI.GTextField MajorText;
        public FairyGUI.GTextField MinorText;
        public FairyGUI.GTextField MiniText;
        /// <summary>
        /// Fields typed as FUI classes are child wrappers that this screen creates in Awake and
        /// disposes in its own Dispose. Fields with FairyGUI types are only referenced.
        /// </summary>
        public FUIFreeGameTimes FreeGame_Times;
        public FUIBonusGameTimes BonusGame_Times;
        public FUIPigBank_SlotsScroll MainScroll;
        public FUIPigBank_LongGold MainLongGoldScroll;
        public FUIPigBank_ThreeGold_Main MainThreeGold;
        public FUIPigBank_Anim_Main MainAnim;
        public FUIRoom_ID RoomInfo;
        public FUIPigBank_Lines Lines;
        public FUIPigBank_Bonus_Game MainBounsGame;
        public FUIPigBank_ChangeBonusGame BonusGameChange;
        public FairyGUI.GImage doubleRate;
        public FUIPigBank_FreeGame FreeGame;
        public FUIInGameTool Menu;
        public FUIGoldAndShop GoldAndShop;
        public FUISlots_BottomMenu Slots_BottomMenu;
        public FairyGUI.GGraph gold_effect;
        public FairyGUI.GGraph star_effect;
        public FairyGUI.GButton Btn_GM;
        public FUISlots_DropGoods DropGoods;
        /// <summary>
        /// Transitions come from GetTransition and, like the controller, are null when the name
        /// does not exist in the component.
        /// </summary>
        public FairyGUI.Transition zhenping_1;
        public FairyGUI.Transition zhenping_2;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_Main CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_Main, FairyGUI.GObject>(CreateGObject());
        }

        /// <summary>
        /// Completes only when FairyGUI invokes the creation callback. The result is the wrapped
        /// entity built inside that callback.
        /// </summary>
        public static async ETModel.ETTask<FUIPigBank_Main> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIPigBank_Main> tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_Main>();

            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_Main, FairyGUI.GObject>(go));
            });
            return await tcs.Task;
        }

        public static FUIPigBank_Main Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_Main, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// Reuses the wrapper GObjectHelper holds for go, or creates one if none is found, and sets
        /// isFromFGUIPool either way.
        /// </summary>
        public static FUIPigBank_Main GetFromPool(FairyGUI.GObject go)
        {
            FUIPigBank_Main comp = GObjectHelper.Get<FUIPigBank_Main>(go);
            if (comp == null)
            {
                comp = Create(go);
            }
            comp.isFromFGUIPool = true;
            return comp;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // With a null GObject nothing is bound or registered, and every field stays null.
            if (go == null) return;

            GObject = go;

            // An unnamed entity takes its Id as its name; for Id 77 the name becomes "77".
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // Throws InvalidCastException unless go is a GComponent. The GObjectHelper
            // registration that follows lets GetFromPool find this wrapper from the GObject.
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            var asCom = go.asCom;
            if (asCom != null)
            {
                // Bindings run in field order. A plain widget of the wrong type makes its cast
                // throw and stops the remaining lookups, which leaves all later fields null.
                State = asCom.GetController("State");
                bg = (FairyGUI.GLoader)asCom.GetChild("bg");
                kuang_bg = (FairyGUI.GLoader)asCom.GetChild("kuang_bg");
                GrandText = (FairyGUI.GTextField)asCom.GetChild("GrandText");
                MajorText = (FairyGUI.GTextField)asCom.GetChild("MajorText");
                MinorText = (FairyGUI.GTextField)asCom.GetChild("MinorText");
                MiniText = (FairyGUI.GTextField)asCom.GetChild("MiniText");
                // Each nested wrapper is created fresh with Create and wraps the child GObject of
                // that name.
                FreeGame_Times = FUIFreeGameTimes.Create(asCom.GetChild("FreeGame_Times"));
                BonusGame_Times = FUIBonusGameTimes.Create(asCom.GetChild("BonusGame_Times"));
                MainScroll = FUIPigBank_SlotsScroll.Create(asCom.GetChild("MainScroll"));
                MainLongGoldScroll = FUIPigBank_LongGold.Create(asCom.GetChild("MainLongGoldScroll"));
                MainThreeGold = FUIPigBank_ThreeGold_Main.Create(asCom.GetChild("MainThreeGold"));
                MainAnim = FUIPigBank_Anim_Main.Create(asCom.GetChild("MainAnim"));
                RoomInfo = FUIRoom_ID.Create(asCom.GetChild("RoomInfo"));
                Lines = FUIPigBank_Lines.Create(asCom.GetChild("Lines"));
                MainBounsGame = FUIPigBank_Bonus_Game.Create(asCom.GetChild("MainBounsGame"));
                BonusGameChange = FUIPigBank_ChangeBonusGame.Create(asCom.GetChild("BonusGameChange"));
                doubleRate = (FairyGUI.GImage)asCom.GetChild("doubleRate");
                FreeGame = FUIPigBank_FreeGame.Create(asCom.GetChild("FreeGame"));
                Menu = FUIInGameTool.Create(asCom.GetChild("Menu"));
                GoldAndShop = FUIGoldAndShop.Create(asCom.GetChild("GoldAndShop"));
                Slots_BottomMenu = FUISlots_BottomMenu.Create(asCom.GetChild("Slots_BottomMenu"));
                gold_effect = (FairyGUI.GGraph)asCom.GetChild("gold_effect");
                star_effect = (FairyGUI.GGraph)asCom.GetChild("star_effect");
                Btn_GM = (FairyGUI.GButton)asCom.GetChild("Btn_GM");
                DropGoods = FUISlots_DropGoods.Create(asCom.GetChild("DropGoods"));
                zhenping_1 = asCom.GetTransition("zhenping_1");
                zhenping_2 = asCom.GetTransition("zhenping_2");
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // After the base disposal, the GObjectHelper entry is removed while self is still set,
            // because Remove needs self as the key.
            base.Dispose();

            GObjectHelper.Remove(self);
            self = null;
            // Controllers, loaders, text fields, images, graphs and transitions are not FUI
            // entities, so they are only dereferenced.
            State = null;
            bg = null;
            kuang_bg = null;
            GrandText = null;
            MajorText = null;
            MinorText = null;
            MiniText = null;
            // Each nested wrapper is disposed before its field is cleared. Each call expects Awake
            // to have bound that child.
            FreeGame_Times.Dispose();
            FreeGame_Times = null;
            BonusGame_Times.Dispose();
            BonusGame_Times = null;
            MainScroll.Dispose();
            MainScroll = null;
            MainLongGoldScroll.Dispose();
            MainLongGoldScroll = null;
            MainThreeGold.Dispose();
            MainThreeGold = null;
            MainAnim.Dispose();
            MainAnim = null;
            RoomInfo.Dispose();
            RoomInfo = null;
            Lines.Dispose();
            Lines = null;
            MainBounsGame.Dispose();
            MainBounsGame = null;
            BonusGameChange.Dispose();
            BonusGameChange = null;
            doubleRate = null;
            FreeGame.Dispose();
            FreeGame = null;
            Menu.Dispose();
            Menu = null;
            GoldAndShop.Dispose();
            GoldAndShop = null;
            Slots_BottomMenu.Dispose();
            Slots_BottomMenu = null;
            gold_effect = null;
            star_effect = null;
            Btn_GM = null;
            DropGoods.Dispose();
            DropGoods = null;
            zhenping_1 = null;
            zhenping_2 = null;
        }
    }
}
