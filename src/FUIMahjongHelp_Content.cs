/*
 * Binds the help text component by exact child name: a nested FUISlotsHelpYaFen wrapper,
 * twenty-one text fields named Mahjong_Help_1 to Mahjong_Help_21, and the Help group. Instances
 * come from the package by name, from an existing GObject, or from GObjectHelper when one is
 * already registered. Awake records the GObject, gives it a default Name, registers the wrapper
 * and then resolves the children. Dispose removes the registration, disposes the nested YaFen
 * wrapper and clears every reference.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIMahjongHelp_ContentAwakeSystem : AwakeSystem<FUIMahjongHelp_Content, FairyGUI.GObject>
    {
      public override void Awake(FUIMahjongHelp_Content self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }


	public sealed class FUIMahjongHelp_Content : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "MahjongHelp_Content";
		public FairyGUI.GComponent self;
		/// <summary>
		/// This wrapper owns YaFen: it is created in Awake and disposed in Dispose.
		/// </summary>
		public FUISlotsHelpYaFen YaFen;
		/// <summary>
		/// The numbered fields map one to one onto children of the same name. Adding a text line
		/// needs a field here, a lookup in Awake and a reset in Dispose.
		/// </summary>
		public FairyGUI.GTextField Mahjong_Help_1;
		public FairyGUI.GTextField Mahjong_Help_2;
		public FairyGUI.GTextField Mahjong_Help_3;
		public FairyGUI.GTextField Mahjong_Help_4;
		public FairyGUI.GTextField Mahjong_Help_5;
		public FairyGUI.GTextField Mahjong_Help_6;
		public FairyGUI.GTextField Mahjong_Help_7;
		public FairyGUI.GTextField Mahjong_Help_8;
		public FairyGUI.GTextField Mahjong_Help_9;
		public FairyGUI.GTextField Mahjong_Help_10;
		public FairyGUI.GTextField Mahjong_Help_11;
		public FairyGUI.GTextField Mahjong_Help_12;
		public FairyGUI.GTextField Mahjong_Help_13;
		public FairyGUI.GTextField Mahjong_Help_14;
		public FairyGUI.GTextField Mahjong_Help_15;
		public FairyGUI.GTextField Mahjong_Help_16;
		public FairyGUI.GTextField Mahjong_Help_17;
		public FairyGUI.GTextField Mahjong_Help_18;
		public FairyGUI.GTextField Mahjong_Help_19;
		public FairyGUI.GTextField Mahjong_Help_20;
		public FairyGUI.GTextField Mahjong_Help_21;
		/// <summary>
		/// Help is a GGroup, so the cast in Awake requires the child named Help to be a group in
		/// the component.
		/// </summary>
		public FairyGUI.GGroup Help;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIMahjongHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjongHelp_Content,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIMahjongHelp_Content> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIMahjongHelp_Content> tcs = new ETModel.ETTaskCompletionSource<FUIMahjongHelp_Content>();
			// SetResult runs inside the FairyGUI callback, so the returned task is still pending
			// when this method returns.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjongHelp_Content, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIMahjongHelp_Content Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIMahjongHelp_Content, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper already linked to go through GObjectHelper if there is one, so
		/// repeated calls on the same object share a single wrapper; otherwise a new wrapper is
		/// created.
		/// </summary>
		public static FUIMahjongHelp_Content GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIMahjongHelp_Content>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
        }

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
            {
				return;
            }
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
				this.Name = this.Id.ToString();
            }
			// The cast comes before registration, so GObjectHelper.Add receives the same
			// GComponent that Dispose later passes to Remove.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var goCom = go.asCom;
			if (goCom != null)
			{
				this.YaFen = FUISlotsHelpYaFen.Create(goCom.GetChild("YaFen"));
				// GetChild yields null for a missing name and the cast lets null through, so a
				// missing text child leaves its field null. A child of another type throws
				// InvalidCastException.
				this.Mahjong_Help_1 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_1");
				this.Mahjong_Help_2 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_2");
				this.Mahjong_Help_3 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_3");
				this.Mahjong_Help_4 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_4");
				this.Mahjong_Help_5 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_5");
				this.Mahjong_Help_6 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_6");
				this.Mahjong_Help_7 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_7");
				this.Mahjong_Help_8 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_8");
				this.Mahjong_Help_9 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_9");
				this.Mahjong_Help_10 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_10");
				this.Mahjong_Help_11 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_11");
				this.Mahjong_Help_12 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_12");
				this.Mahjong_Help_13 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_13");
				this.Mahjong_Help_14 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_14");
				this.Mahjong_Help_15 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_15");
				this.Mahjong_Help_16 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_16");
				this.Mahjong_Help_17 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_17");
				this.Mahjong_Help_18 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_18");
				this.Mahjong_Help_19 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_19");
				this.Mahjong_Help_20 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_20");
				this.Mahjong_Help_21 = (FairyGUI.GTextField)goCom.GetChild("Mahjong_Help_21");
				this.Help = (FairyGUI.GGroup)goCom.GetChild("Help");
			}
		}

		public override void Dispose()
		{
			// A second call returns here, so running Dispose more than once does not remove or
			// dispose anything twice.
			if (IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			// YaFen is disposed before its reference is cleared, so the nested wrapper is released
			// along with this one rather than only unreferenced.
			this.YaFen.Dispose();
			this.YaFen = null;
			this.Mahjong_Help_1 = null;
			this.Mahjong_Help_2 = null;
			this.Mahjong_Help_3 = null;
			this.Mahjong_Help_4 = null;
			this.Mahjong_Help_5 = null;
			this.Mahjong_Help_6 = null;
			this.Mahjong_Help_7 = null;
			this.Mahjong_Help_8 = null;
			this.Mahjong_Help_9 = null;
			this.Mahjong_Help_10 = null;
			this.Mahjong_Help_11 = null;
			this.Mahjong_Help_12 = null;
			this.Mahjong_Help_13 = null;
			this.Mahjong_Help_14 = null;
			this.Mahjong_Help_15 = null;
			this.Mahjong_Help_16 = null;
			this.Mahjong_Help_17 = null;
			this.Mahjong_Help_18 = null;
			this.Mahjong_Help_19 = null;
			this.Mahjong_Help_20 = null;
			this.Mahjong_Help_21 = null;
			this.Help = null;
		}
	}
}
