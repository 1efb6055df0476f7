/*
 * Binds the big-win component: three graph children bigWin_lower, bigWin_mid and bigWin_high, a
 * Spine loader, the Gold text field and a nested FUIBtn_SkipWin wrapper. Creation by package name
 * or from a GObject goes through ComponentFactory and the AwakeSystem into Awake, which registers
 * the wrapper in GObjectHelper and resolves the children by name. GetFromPool skips this step when
 * a wrapper is already registered. Dispose removes the registration, clears the plain references
 * and disposes the skip-button wrapper, the only child it disposes.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIMahjong_BigWinAwakeSystem : AwakeSystem<FUIMahjong_BigWin, FairyGUI.GObject>
    {
      public override void Awake(FUIMahjong_BigWin self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }


	public sealed class FUIMahjong_BigWin : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_BigWin";
		public FairyGUI.GComponent self;
		public FairyGUI.GGraph bigWin_lower;
		public FairyGUI.GGraph bigWin_mid;
		public FairyGUI.GGraph bigWin_high;
		public FairyGUI.GLoader3D Spine;
		public FairyGUI.GTextField Gold;
		public FUIBtn_SkipWin Btn_SkipWin;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIMahjong_BigWin CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_BigWin,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIMahjong_BigWin> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIMahjong_BigWin> tcs = new ETModel.ETTaskCompletionSource<FUIMahjong_BigWin>();
			// The task is completed from the FairyGUI callback, so the caller resumes only after
			// the object exists.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_BigWin, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIMahjong_BigWin Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIMahjong_BigWin, FairyGUI.GObject>(go);
		}

		public static FUIMahjong_BigWin GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIMahjong_BigWin>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// Both reused and newly created wrappers are marked.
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
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var goCom = go.asCom;
			if (goCom != null)
			{
				// Each cast assumes the child's type in the component. A missing child gives null,
				// and a child of another type throws.
				this.bigWin_lower = (FairyGUI.GGraph)goCom.GetChild("bigWin_lower");
				this.bigWin_mid = (FairyGUI.GGraph)goCom.GetChild("bigWin_mid");
				this.bigWin_high = (FairyGUI.GGraph)goCom.GetChild("bigWin_high");
				this.Spine = (FairyGUI.GLoader3D)goCom.GetChild("Spine");
				this.Gold = (FairyGUI.GTextField)goCom.GetChild("Gold");
				// The skip button gets its own wrapper created here, which is why Dispose calls
				// its Dispose instead of only nulling it.
				this.Btn_SkipWin = FUIBtn_SkipWin.Create(goCom.GetChild("Btn_SkipWin"));
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.bigWin_lower = null;
			this.bigWin_mid = null;
			this.bigWin_high = null;
			this.Spine = null;
			this.Gold = null;
			this.Btn_SkipWin.Dispose();
			this.Btn_SkipWin = null;
		}
	}
}
