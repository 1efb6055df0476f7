/*
 * Wraps the PigBank_LongGold component as an FUI entity whose five children, Cloumn_1 to Cloumn_5,
 * are each wrapped as an FUIItem_PigBank_LongGold entity. The AwakeSystem forwards the GObject
 * given to the factory into Awake. Awake registers the pair with GObjectHelper before it binds the
 * children. Dispose tears the hierarchy down from this parent and disposes each column wrapper it
 * created.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIPigBank_LongGoldAwakeSystem : AwakeSystem<FUIPigBank_LongGold, FairyGUI.GObject>
    {
        /// <summary>
        /// Routes the GObject passed to ComponentFactory.Create into the instance Awake, so every
        /// construction path ends in the same binding code.
        /// </summary>
        public override void Awake(FUIPigBank_LongGold self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIPigBank_LongGold: FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_LongGold";

        public FairyGUI.GComponent self;
        /// <summary>
        /// This entity owns the column wrappers: Awake creates them and Dispose disposes them.
        /// </summary>
        public FUIItem_PigBank_LongGold Cloumn_1;
        public FUIItem_PigBank_LongGold Cloumn_2;
        public FUIItem_PigBank_LongGold Cloumn_3;
        public FUIItem_PigBank_LongGold Cloumn_4;
        public FUIItem_PigBank_LongGold Cloumn_5;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_LongGold CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_LongGold, FairyGUI.GObject>(CreateGObject());
        }

        public static async ETModel.ETTask<FUIPigBank_LongGold> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIPigBank_LongGold> tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_LongGold>();

            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_LongGold, FairyGUI.GObject>(go));
            });
            return await tcs.Task;
        }

        public static FUIPigBank_LongGold Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_LongGold, FairyGUI.GObject>(go);
        }

        public static FUIPigBank_LongGold GetFromPool(FairyGUI.GObject go)
        {
            FUIPigBank_LongGold comp = GObjectHelper.Get<FUIPigBank_LongGold>(go);
            if (comp == null)
            {
                comp = Create(go);
            }
            comp.isFromFGUIPool = true;
            return comp;
        }

        public void Awake(FairyGUI.GObject go)
        {
            if (go == null) return;

            GObject = go;

            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            var asCom = go.asCom;
            if (asCom != null)
            {
                // Each column gets a new wrapper through Create rather than GetFromPool, so a
                // wrapper already registered for that child is not reused.
                Cloumn_1 = FUIItem_PigBank_LongGold.Create(asCom.GetChild("Cloumn_1"));
                Cloumn_2 = FUIItem_PigBank_LongGold.Create(asCom.GetChild("Cloumn_2"));
                Cloumn_3 = FUIItem_PigBank_LongGold.Create(asCom.GetChild("Cloumn_3"));
                Cloumn_4 = FUIItem_PigBank_LongGold.Create(asCom.GetChild("Cloumn_4"));
                Cloumn_5 = FUIItem_PigBank_LongGold.Create(asCom.GetChild("Cloumn_5"));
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
            // These calls expect every column to be bound, which holds only when Awake received a
            // non-null component. Each column is disposed before its reference is dropped, so no
            // child wrapper outlives this one.
            Cloumn_1.Dispose();
            Cloumn_1 = null;
            Cloumn_2.Dispose();
            Cloumn_2 = null;
            Cloumn_3.Dispose();
            Cloumn_3 = null;
            Cloumn_4.Dispose();
            Cloumn_4 = null;
            Cloumn_5.Dispose();
            Cloumn_5 = null;
        }
    }
}
