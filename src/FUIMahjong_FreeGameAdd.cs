/*
 * Binds the free-game-added component: a Spine loader, four images (Top, center, bottom and tip),
 * the Times text field, a nested FUIBtn_SkipWin wrapper and two transitions named show and hide.
 * The AwakeSystem hands the GObject from ComponentFactory.Create to Awake, which registers the
 * wrapper in GObjectHelper and then fetches each member by name. GetFromPool returns a registered
 * wrapper if one exists for the GObject and otherwise creates one. Dispose clears the
 * registration, disposes the skip-button wrapper and nulls the rest.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIMahjong_FreeGameAddAwakeSystem : AwakeSystem<FUIMahjong_FreeGameAdd, FairyGUI.GObject>
    {
      public override void Awake(FUIMahjong_FreeGameAdd self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }


	public sealed class FUIMahjong_FreeGameAdd : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_FreeGameAdd";
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D Spine;
		public FairyGUI.GImage Top;
		public FairyGUI.GImage center;
		public FairyGUI.GTextField Times;
		public FairyGUI.GImage bottom;
		public FairyGUI.GImage tip;
		public FUIBtn_SkipWin Btn_SkipWin;
		/// <summary>
		/// Transitions come from GetTransition rather than GetChild; either field stays null if the
		/// component defines no transition by that name.
		/// </summary>
		public FairyGUI.Transition show;
		public FairyGUI.Transition hide;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIMahjong_FreeGameAdd CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_FreeGameAdd,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIMahjong_FreeGameAdd> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIMahjong_FreeGameAdd> tcs = new ETModel.ETTaskCompletionSource<FUIMahjong_FreeGameAdd>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_FreeGameAdd, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIMahjong_FreeGameAdd Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIMahjong_FreeGameAdd, FairyGUI.GObject>(go);
		}

		public static FUIMahjong_FreeGameAdd GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIMahjong_FreeGameAdd>(go);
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
			// The GObject is set first, so the base FUI holds it even when the cast or a child
			// lookup below throws.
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
				this.Spine = (FairyGUI.GLoader3D)goCom.GetChild("Spine");
				this.Top = (FairyGUI.GImage)goCom.GetChild("Top");
				this.center = (FairyGUI.GImage)goCom.GetChild("center");
				this.Times = (FairyGUI.GTextField)goCom.GetChild("Times");
				this.bottom = (FairyGUI.GImage)goCom.GetChild("bottom");
				this.tip = (FairyGUI.GImage)goCom.GetChild("tip");
				// GetChild may return null here, and that null is passed straight to
				// FUIBtn_SkipWin.Create.
				this.Btn_SkipWin = FUIBtn_SkipWin.Create(goCom.GetChild("Btn_SkipWin"));
				this.show = goCom.GetTransition("show");
				this.hide = goCom.GetTransition("hide");
			}
		}

		public override void Dispose()
		{
			// Repeat calls stop here, so the skip-button wrapper is disposed at most once.
			if (IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.Spine = null;
			this.Top = null;
			this.center = null;
			this.Times = null;
			this.bottom = null;
			this.tip = null;
			this.Btn_SkipWin.Dispose();
			this.Btn_SkipWin = null;
			this.show = null;
			this.hide = null;
		}
	}
}
