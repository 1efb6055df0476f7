/*
 * Wraps the PigBank_SlotsScroll component as an FUI entity that holds five
 * FUIPigBank_SlotsScrollColumn wrappers, cloumn_1 to cloumn_5. The AwakeSystem forwards the
 * factory's GObject to Awake. Awake registers this wrapper with GObjectHelper and then creates a
 * column wrapper for each named child. Dispose removes the registration and disposes the five
 * columns, so the whole column hierarchy is released from this one entity.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIPigBank_SlotsScrollAwakeSystem : AwakeSystem<FUIPigBank_SlotsScroll, FairyGUI.GObject>
    {
        /// <summary>
        /// Hooks this type into the framework's Awake dispatch, so every factory path reaches the
        /// instance Awake below.
        /// </summary>
        public override void Awake(FUIPigBank_SlotsScroll self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIPigBank_SlotsScroll: FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_SlotsScroll";

        public FairyGUI.GComponent self;
        /// <summary>
        /// This entity owns each column field: Awake creates it and Dispose disposes it.
        /// </summary>
        public FUIPigBank_SlotsScrollColumn cloumn_1;
        public FUIPigBank_SlotsScrollColumn cloumn_2;
        public FUIPigBank_SlotsScrollColumn cloumn_3;
        public FUIPigBank_SlotsScrollColumn cloumn_4;
        public FUIPigBank_SlotsScrollColumn cloumn_5;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_SlotsScroll CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_SlotsScroll, FairyGUI.GObject>(CreateGObject());
        }

        public static async ETModel.ETTask<FUIPigBank_SlotsScroll> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIPigBank_SlotsScroll> tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_SlotsScroll>();

            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_SlotsScroll, FairyGUI.GObject>(go));
            });
            return await tcs.Task;
        }

        public static FUIPigBank_SlotsScroll Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_SlotsScroll, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// Returns the wrapper already mapped to go when one exists and otherwise builds a new one.
        /// In both cases isFromFGUIPool is set to true.
        /// </summary>
        public static FUIPigBank_SlotsScroll GetFromPool(FairyGUI.GObject go)
        {
            FUIPigBank_SlotsScroll comp = GObjectHelper.Get<FUIPigBank_SlotsScroll>(go);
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

            // Example: an entity with Id 9 and no name ends up named "9".
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            var asCom = go.asCom;
            if (asCom != null)
            {
                // Each child named cloumn_n is wrapped through Create. A missing child is passed
                // as null, and the column's Awake then returns without binding anything.
                cloumn_1 = FUIPigBank_SlotsScrollColumn.Create(asCom.GetChild("cloumn_1"));
                cloumn_2 = FUIPigBank_SlotsScrollColumn.Create(asCom.GetChild("cloumn_2"));
                cloumn_3 = FUIPigBank_SlotsScrollColumn.Create(asCom.GetChild("cloumn_3"));
                cloumn_4 = FUIPigBank_SlotsScrollColumn.Create(asCom.GetChild("cloumn_4"));
                cloumn_5 = FUIPigBank_SlotsScrollColumn.Create(asCom.GetChild("cloumn_5"));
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
            // Disposal expects Awake to have set every column field. Each field is then cleared,
            // so no reference to a column survives in the parent.
            cloumn_1.Dispose();
            cloumn_1 = null;
            cloumn_2.Dispose();
            cloumn_2 = null;
            cloumn_3.Dispose();
            cloumn_3 = null;
            cloumn_4.Dispose();
            cloumn_4 = null;
            cloumn_5.Dispose();
            cloumn_5 = null;
        }
    }
}
