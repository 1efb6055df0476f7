/*
 * Wraps a FairyGUI component from the Slots_PigBank@PigBankGame package as an FUI entity and binds
 * its fifty GGroup children, Line_1 through Line_50, plus Lines_Group, to public fields.
 * CreateInstance and CreateInstanceAsync build a fresh GObject from the package, while Create and
 * GetFromPool wrap a GObject that already exists. Awake stores the GObject, registers the pair
 * with GObjectHelper and resolves each child by its exact name. Dispose removes that registration
 * and clears every field. GetFromPool relies on the registration to find a wrapper already
 * attached to a GObject.
 */
namespace ETHotfix
{
    public sealed class FUIPigBank_Lines: FUI
    {
        /// <summary>
        /// Together with UIResName this names the asset inside the FairyGUI package. Every creation
        /// path passes both values to UIPackage unchanged, so they must match the published
        /// package.
        /// </summary>
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_Lines";

        /// <summary>
        /// Holds the root GObject cast to GComponent. It is also the key under which GObjectHelper
        /// maps the object back to this wrapper, so it must stay set until Dispose has removed that
        /// mapping.
        /// </summary>
        public FairyGUI.GComponent self;
        /// <summary>
        /// Each Line_n field holds the child named exactly "Line_n". It stays null if Awake never
        /// ran its lookups or if the component has no child of that name.
        /// </summary>
        public FairyGUI.GGroup Line_1;
        public FairyGUI.GGroup Line_2;
        public FairyGUI.GGroup Line_3;
        public FairyGUI.GGroup Line_4;
        public FairyGUI.GGroup Line_5;
        public FairyGUI.GGroup Line_6;
        public FairyGUI.GGroup Line_7;
        public FairyGUI.GGroup Line_8;
        public FairyGUI.GGroup Line_9;
        public FairyGUI.GGroup Line_10;
        public FairyGUI.GGroup Line_11;
        public FairyGUI.GGroup Line_12;
        public FairyGUI.GGroup Line_13;
        public FairyGUI.GGroup Line_14;
        public FairyGUI.GGroup Line_15;
        public FairyGUI.GGroup Line_16;
        public FairyGUI.GGroup Line_17;
        public FairyGUI.GGroup Line_18;
        public FairyGUI.GGroup Line_19;
        public FairyGUI.GGroup Line_20;
        public FairyGUI.GGroup Line_21;
        public FairyGUI.GGroup Line_22;
        public FairyGUI.GGroup Line_23;
        public FairyGUI.GGroup Line_24;
        public FairyGUI.GGroup Line_25;
        public FairyGUI.GGroup Line_26;
        public FairyGUI.GGroup Line_27;
        public FairyGUI.GGroup Line_28;
        public FairyGUI.GGroup Line_29;
        public FairyGUI.GGroup Line_30;
        public FairyGUI.GGroup Line_31;
        public FairyGUI.GGroup Line_32;
        public FairyGUI.GGroup Line_33;
        public FairyGUI.GGroup Line_34;
        public FairyGUI.GGroup Line_35;
        public FairyGUI.GGroup Line_36;
        public FairyGUI.GGroup Line_37;
        public FairyGUI.GGroup Line_38;
        public FairyGUI.GGroup Line_39;
        public FairyGUI.GGroup Line_40;
        public FairyGUI.GGroup Line_41;
        public FairyGUI.GGroup Line_42;
        public FairyGUI.GGroup Line_43;
        public FairyGUI.GGroup Line_44;
        public FairyGUI.GGroup Line_45;
        public FairyGUI.GGroup Line_46;
        public FairyGUI.GGroup Line_47;
        public FairyGUI.GGroup Line_48;
        public FairyGUI.GGroup Line_49;
        public FairyGUI.GGroup Line_50;
        public FairyGUI.GGroup Lines_Group;

        /// <summary>
        /// Builds a new GObject synchronously from the package resource named by the two constants.
        /// </summary>
        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        /// <summary>
        /// Uses the same resource as CreateGObject, but FairyGUI delivers the object later through
        /// the callback instead of returning it.
        /// </summary>
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// Builds a fresh GObject and hands it to ComponentFactory, which creates the entity with
        /// that GObject as its Awake argument.
        /// </summary>
        public static FUIPigBank_Lines CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_Lines, FairyGUI.GObject>(CreateGObject());
        }

        /// <summary>
        /// Turns FairyGUI's callback into an awaitable task. The callback completes tcs with the
        /// wrapped object, and the method resumes only when FairyGUI fires it, so a callback that
        /// never fires leaves the await pending.
        /// </summary>
        public static async ETModel.ETTask<FUIPigBank_Lines> CreateInstanceAsync(Entity domain)
        {
            ETModel.ETTaskCompletionSource<FUIPigBank_Lines> tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_Lines>();

            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_Lines, FairyGUI.GObject>(go));
            });
            return await tcs.Task;
        }

        /// <summary>
        /// Wraps an existing GObject without checking whether a wrapper is already registered for
        /// it; GetFromPool is the reusing path.
        /// </summary>
        public static FUIPigBank_Lines Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_Lines, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// Returns the wrapper GObjectHelper already maps to go and creates one only when none is
        /// found; both paths set isFromFGUIPool. Example: if the first wrapper's Awake registered
        /// it, a second call with the same go returns that wrapper instead of a new entity.
        /// </summary>
        public static FUIPigBank_Lines GetFromPool(FairyGUI.GObject go)
        {
            FUIPigBank_Lines comp = GObjectHelper.Get<FUIPigBank_Lines>(go);
            if (comp == null)
            {
                comp = Create(go);
            }
            comp.isFromFGUIPool = true;
            return comp;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // With a null GObject the entity stays unbound: GObject, self and every group field
            // stay null, and nothing is registered.
            if (go == null) return;

            GObject = go;

            // Gives an unnamed entity a name taken from its Id, so Id 4021 becomes "4021". A name
            // that is empty or made only of whitespace is replaced the same way.
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // The explicit cast throws InvalidCastException if go is not a GComponent, so only
            // component resources can be wrapped.
            self = (FairyGUI.GComponent)go;
            // This registration is what lets GetFromPool find the wrapper from the GObject.
            // Dispose reverses it.
            GObjectHelper.Add(self, this);

            var asCom = go.asCom;
            if (asCom != null)
            {
                // Each lookup is by child name. A missing child comes back as null and casts to
                // null, while a child of another type throws InvalidCastException, so renaming or
                // retyping a child in the editor needs the matching field changed here.
                Line_1 = (FairyGUI.GGroup)asCom.GetChild("Line_1");
                Line_2 = (FairyGUI.GGroup)asCom.GetChild("Line_2");
                Line_3 = (FairyGUI.GGroup)asCom.GetChild("Line_3");
                Line_4 = (FairyGUI.GGroup)asCom.GetChild("Line_4");
                Line_5 = (FairyGUI.GGroup)asCom.GetChild("Line_5");
                Line_6 = (FairyGUI.GGroup)asCom.GetChild("Line_6");
                Line_7 = (FairyGUI.GGroup)asCom.GetChild("Line_7");
                Line_8 = (FairyGUI.GGroup)asCom.GetChild("Line_8");
                Line_9 = (FairyGUI.GGroup)asCom.GetChild("Line_9");
                Line_10 = (FairyGUI.GGroup)asCom.GetChild("Line_10");
                Line_11 = (FairyGUI.GGroup)asCom.GetChild("Line_11");
                Line_12 = (FairyGUI.GGroup)asCom.GetChild("Line_12");
                Line_13 = (FairyGUI.GGroup)asCom.GetChild("Line_13");
                Line_14 = (FairyGUI.GGroup)asCom.GetChild("Line_14");
                Line_15 = (FairyGUI.GGroup)asCom.GetChild("Line_15");
                Line_16 = (FairyGUI.GGroup)asCom.GetChild("Line_16");
                Line_17 = (FairyGUI.GGroup)asCom.GetChild("Line_17");
                Line_18 = (FairyGUI.GGroup)asCom.GetChild("Line_18");
                Line_19 = (FairyGUI.GGroup)asCom.GetChild("Line_19");
                Line_20 = (FairyGUI.GGroup)asCom.GetChild("Line_20");
                Line_21 = (FairyGUI.GGroup)asCom.GetChild("Line_21");
                Line_22 = (FairyGUI.GGroup)asCom.GetChild("Line_22");
                Line_23 = (FairyGUI.GGroup)asCom.GetChild("Line_23");
                Line_24 = (FairyGUI.GGroup)asCom.GetChild("Line_24");
                Line_25 = (FairyGUI.GGroup)asCom.GetChild("Line_25");
                Line_26 = (FairyGUI.GGroup)asCom.GetChild("Line_26");
                Line_27 = (FairyGUI.GGroup)asCom.GetChild("Line_27");
                Line_28 = (FairyGUI.GGroup)asCom.GetChild("Line_28");
                Line_29 = (FairyGUI.GGroup)asCom.GetChild("Line_29");
                Line_30 = (FairyGUI.GGroup)asCom.GetChild("Line_30");
                Line_31 = (FairyGUI.GGroup)asCom.GetChild("Line_31");
                Line_32 = (FairyGUI.GGroup)asCom.GetChild("Line_32");
                Line_33 = (FairyGUI.GGroup)asCom.GetChild("Line_33");
                Line_34 = (FairyGUI.GGroup)asCom.GetChild("Line_34");
                Line_35 = (FairyGUI.GGroup)asCom.GetChild("Line_35");
                Line_36 = (FairyGUI.GGroup)asCom.GetChild("Line_36");
                Line_37 = (FairyGUI.GGroup)asCom.GetChild("Line_37");
                Line_38 = (FairyGUI.GGroup)asCom.GetChild("Line_38");
                Line_39 = (FairyGUI.GGroup)asCom.GetChild("Line_39");
                Line_40 = (FairyGUI.GGroup)asCom.GetChild("Line_40");
                Line_41 = (FairyGUI.GGroup)asCom.GetChild("Line_41");
                Line_42 = (FairyGUI.GGroup)asCom.GetChild("Line_42");
                Line_43 = (FairyGUI.GGroup)asCom.GetChild("Line_43");
                Line_44 = (FairyGUI.GGroup)asCom.GetChild("Line_44");
                Line_45 = (FairyGUI.GGroup)asCom.GetChild("Line_45");
                Line_46 = (FairyGUI.GGroup)asCom.GetChild("Line_46");
                Line_47 = (FairyGUI.GGroup)asCom.GetChild("Line_47");
                Line_48 = (FairyGUI.GGroup)asCom.GetChild("Line_48");
                Line_49 = (FairyGUI.GGroup)asCom.GetChild("Line_49");
                Line_50 = (FairyGUI.GGroup)asCom.GetChild("Line_50");
                Lines_Group = (FairyGUI.GGroup)asCom.GetChild("Lines_Group");
            }
        }

        /// <summary>
        /// The IsDisposed check turns a second or later call into a no-op.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Remove uses self as its key, so it has to come before self is set to null.
            // Afterwards, GetFromPool on the same GObject no longer finds this wrapper and creates
            // a new one.
            GObjectHelper.Remove(self);
            self = null;
            // GGroup children are plain FairyGUI objects rather than FUI entities, so they are
            // only dereferenced here.
            Line_1 = null;
            Line_2 = null;
            Line_3 = null;
            Line_4 = null;
            Line_5 = null;
            Line_6 = null;
            Line_7 = null;
            Line_8 = null;
            Line_9 = null;
            Line_10 = null;
            Line_11 = null;
            Line_12 = null;
            Line_13 = null;
            Line_14 = null;
            Line_15 = null;
            Line_16 = null;
            Line_17 = null;
            Line_18 = null;
            Line_19 = null;
            Line_20 = null;
            Line_21 = null;
            Line_22 = null;
            Line_23 = null;
            Line_24 = null;
            Line_25 = null;
            Line_26 = null;
            Line_27 = null;
            Line_28 = null;
            Line_29 = null;
            Line_30 = null;
            Line_31 = null;
            Line_32 = null;
            Line_33 = null;
            Line_34 = null;
            Line_35 = null;
            Line_36 = null;
            Line_37 = null;
            Line_38 = null;
            Line_39 = null;
            Line_40 = null;
            Line_41 = null;
            Line_42 = null;
            Line_43 = null;
            Line_44 = null;
            Line_45 = null;
            Line_46 = null;
            Line_47 = null;
            Line_48 = null;
            Line_49 = null;
            Line_50 = null;
            Lines_Group = null;
        }
    }
}
