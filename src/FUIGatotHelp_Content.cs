/*
 * Wraps a content component that holds one nested YaFen wrapper, twenty numbered text fields and a
 * group. After the usual root cast and GObjectHelper registration, Awake binds them all by child
 * name in one pass. The text fields and the group are plain FairyGUI references, while YaFen is a
 * separate entity created through its own Create. Dispose unregisters the root, disposes YaFen and
 * nulls every field, so adding a field means adding matching lines to Awake and Dispose.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatotHelp_ContentAwakeSystem : AwakeSystem<FUIGatotHelp_Content, FairyGUI.GObject>
    {
        public override void Awake(FUIGatotHelp_Content self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIGatotHelp_Content: FUI
    {
        public const string UIPackageName = "Slots_Gatot@GatotGame";
        public const string UIResName = "GatotHelp_Content";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Nested entity owned by this wrapper and disposed together with it.
        /// </summary>
        public FUISlotsHelpYaFen YaFen;
        /// <summary>
        /// The twenty Zeus_Help fields are found by child names equal to their own, numbered 1 to
        /// 20. The strings in Awake, not the field names, decide which child each field gets.
        /// </summary>
        public FairyGUI.GTextField Zeus_Help_1;
        public FairyGUI.GTextField Zeus_Help_2;
        public FairyGUI.GTextField Zeus_Help_3;
        public FairyGUI.GTextField Zeus_Help_4;
        public FairyGUI.GTextField Zeus_Help_5;
        public FairyGUI.GTextField Zeus_Help_6;
        public FairyGUI.GTextField Zeus_Help_7;
        public FairyGUI.GTextField Zeus_Help_8;
        public FairyGUI.GTextField Zeus_Help_9;
        public FairyGUI.GTextField Zeus_Help_10;
        public FairyGUI.GTextField Zeus_Help_11;
        public FairyGUI.GTextField Zeus_Help_12;
        public FairyGUI.GTextField Zeus_Help_13;
        public FairyGUI.GTextField Zeus_Help_14;
        public FairyGUI.GTextField Zeus_Help_15;
        public FairyGUI.GTextField Zeus_Help_16;
        public FairyGUI.GTextField Zeus_Help_17;
        public FairyGUI.GTextField Zeus_Help_18;
        public FairyGUI.GTextField Zeus_Help_19;
        public FairyGUI.GTextField Zeus_Help_20;
        /// <summary>
        /// A group, so it is referenced but not wrapped.
        /// </summary>
        public FairyGUI.GGroup Help;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// 创建新的FUIGatotHelp_Content实例, 并自动查找组件
        /// </summary>
        public static FUIGatotHelp_Content CreateInstance()
        {
            return FUIGatotHelp_Content.Create(CreateGObject());
        }

        /// <summary>
        /// 异步创建新的FUIGatotHelp_Content实例, 并自动查找组件
        /// </summary>
        public static async ETModel.ETTask<FUIGatotHelp_Content> CreateInstanceAsync(Entity domain)
        {
            // The completion source bridges FairyGUI's callback-style creation to ETTask. The
            // result is the wrapper as returned by Create.
            ETModel.ETTaskCompletionSource<FUIGatotHelp_Content> tcs = new ETModel.ETTaskCompletionSource<FUIGatotHelp_Content>();
            FUIGatotHelp_Content.CreateGObjectAsync((FairyGUI.GObject go) =>
            {
                tcs.SetResult( FUIGatotHelp_Content.Create(go));
            });
            return await tcs.Task;
        }

        public static FUIGatotHelp_Content Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIGatotHelp_Content,FairyGUI.GObject>(go, false);
        }

        public static FUIGatotHelp_Content GetFromPool(FairyGUI.GObject go)
        {
            // The lookup is keyed on the GObject passed in, which matches the key Awake used in
            // GObjectHelper.Add.
            FUIGatotHelp_Content fui = GObjectHelper.Get<FUIGatotHelp_Content>(go);
            if (fui == null) 
            {
                fui = Create(go);
            }

            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {

            // On null input Awake binds nothing, so YaFen and all the text fields stay null.
            if (null == go)
            {
                return;
            }

            this.GObject = go;
            // Name is filled only when it is empty or whitespace, so a name set before Awake is
            // kept.
            if(string.IsNullOrWhiteSpace(Name))
            {
               this.Name = Id.ToString();
            }
            this.self = (FairyGUI.GComponent)this.GObject;

            GObjectHelper.Add(this.self, this);

            // asCom is the root seen as a GComponent. After the cast above, it is the same object
            // as self.
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                // YaFen is built first, as its own entity through its own Create, before any text
                // field is looked up.
                this.YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
                // A child that exists but is not a GTextField makes its cast throw, which stops
                // the binding of every later field.
                this.Zeus_Help_1 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_1");
                this.Zeus_Help_2 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_2");
                this.Zeus_Help_3 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_3");
                this.Zeus_Help_4 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_4");
                this.Zeus_Help_5 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_5");
                this.Zeus_Help_6 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_6");
                this.Zeus_Help_7 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_7");
                this.Zeus_Help_8 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_8");
                this.Zeus_Help_9 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_9");
                this.Zeus_Help_10 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_10");
                this.Zeus_Help_11 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_11");
                this.Zeus_Help_12 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_12");
                this.Zeus_Help_13 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_13");
                this.Zeus_Help_14 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_14");
                this.Zeus_Help_15 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_15");
                this.Zeus_Help_16 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_16");
                this.Zeus_Help_17 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_17");
                this.Zeus_Help_18 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_18");
                this.Zeus_Help_19 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_19");
                this.Zeus_Help_20 = (FairyGUI.GTextField)com.GetChild("Zeus_Help_20");
                // Help must be a GGroup in the package, or this cast throws.
                this.Help = (FairyGUI.GGroup)com.GetChild("Help");
            }

        }

        public override void Dispose()
        {
            if(this.IsDisposed)
            {
                return;
            }

            // Base disposal runs first, and then the root's GObjectHelper entry is removed.
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
            // YaFen is the only nested entity here, so it is the only field disposed rather than
            // just nulled.
            this.YaFen.Dispose();
            this.YaFen = null;
            this.Zeus_Help_1 = null;
            this.Zeus_Help_2 = null;
            this.Zeus_Help_3 = null;
            this.Zeus_Help_4 = null;
            this.Zeus_Help_5 = null;
            this.Zeus_Help_6 = null;
            this.Zeus_Help_7 = null;
            this.Zeus_Help_8 = null;
            this.Zeus_Help_9 = null;
            this.Zeus_Help_10 = null;
            this.Zeus_Help_11 = null;
            this.Zeus_Help_12 = null;
            this.Zeus_Help_13 = null;
            this.Zeus_Help_14 = null;
            this.Zeus_Help_15 = null;
            this.Zeus_Help_16 = null;
            this.Zeus_Help_17 = null;
            this.Zeus_Help_18 = null;
            this.Zeus_Help_19 = null;
            this.Zeus_Help_20 = null;
            this.Help = null;
        }
    }
}
