/*
 * Wraps a help screen made of two nested wrappers: a FUIWindow_Help bound to the child named
 * BaseWindow and a FUIMahjongHelp_Content bound to the child named help. Awake builds both through
 * their own Create methods, so each child gets its own wrapper object. Dispose releases this
 * wrapper first and then disposes each child wrapper. The static factories create a wrapper
 * synchronously, asynchronously through a callback, from an existing GObject, or by reusing one
 * found in GObjectHelper.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIMahjongHelpAwakeSystem : AwakeSystem<FUIMahjongHelp, FairyGUI.GObject>
    {
      public override void Awake(FUIMahjongHelp self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }


	public sealed class FUIMahjongHelp : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "MahjongHelp";
		public FairyGUI.GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIMahjongHelp_Content help;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIMahjongHelp CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjongHelp,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIMahjongHelp> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIMahjongHelp> tcs = new ETModel.ETTaskCompletionSource<FUIMahjongHelp>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjongHelp, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIMahjongHelp Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIMahjongHelp, FairyGUI.GObject>(go);
		}

		public static FUIMahjongHelp GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIMahjongHelp>(go);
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
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var goCom = go.asCom;
			if (goCom != null)
			{
				// If no child has this name, GetChild returns null and the nested Create receives
				// null.
				this.BaseWindow = FUIWindow_Help.Create(goCom.GetChild("BaseWindow"));
				this.help = FUIMahjongHelp_Content.Create(goCom.GetChild("help"));
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			// Child wrappers are disposed here rather than just dropped, because this wrapper
			// created them in Awake.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
		}
	}
}
