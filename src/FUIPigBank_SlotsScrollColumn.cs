/*
 * Wraps one PigBank_SlotsScrollColumn component as an FUI entity and exposes its transition t0.
 * The AwakeSystem passes the factory's GObject to Awake. Awake names the entity, registers it with
 * GObjectHelper and looks up t0 by name. Dispose clears that registration and both references; the
 * column has no child wrappers to dispose.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIPigBank_SlotsScrollColumnAwakeSystem : AwakeSystem<FUIPigBank_SlotsScrollColumn, FairyGUI.GObject>
    {
        /// <summary>
        /// Forwards the GObject given to ComponentFactory.Create into the instance Awake.
        /// </summary>
        public override void Awake(FUIPigBank_SlotsScrollColumn self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIPigBank_SlotsScrollColumn: FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_SlotsScrollColumn";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Holds the column's t0 transition, or null if the component defines none under that name.
        /// </summary>
        public FairyGUI.Transition t0;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_SlotsScrollColumn CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_SlotsScrollColumn, FairyGUI.GObject>(CreateGObject());
        }

        public static async ETModel.ETTask<FUIPigBank_SlotsScrollColumn> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIPigBank_SlotsScrollColumn> tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_SlotsScrollColumn>();

            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_SlotsScrollColumn, FairyGUI.GObject>(go));
            });
            return await tcs.Task;
        }

        public static FUIPigBank_SlotsScrollColumn Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_SlotsScrollColumn, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// Checks the pool first and creates a wrapper only on a miss; isFromFGUIPool is set on
        /// both paths.
        /// </summary>
        public static FUIPigBank_SlotsScrollColumn GetFromPool(FairyGUI.GObject go)
        {
            FUIPigBank_SlotsScrollColumn comp = GObjectHelper.Get<FUIPigBank_SlotsScrollColumn>(go);
            if (comp == null)
            {
                comp = Create(go);
            }
            comp.isFromFGUIPool = true;
            return comp;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // A null go leaves t0 and self null, which is what a parent's Create call produces for
            // a missing child.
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
                // GetTransition returns the component's own transition object, so playing it
                // through this field animates this column.
                t0 = asCom.GetTransition("t0");
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Remove runs before self is cleared because self is the lookup key.
            GObjectHelper.Remove(self);
            self = null;
            t0 = null;
        }
    }
}
