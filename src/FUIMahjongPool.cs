/*
 * Wraps one component and exposes its controller named state. The AwakeSystem passes the GObject
 * given at creation into Awake, which keeps it, registers the wrapper in GObjectHelper and looks
 * the controller up by name. Dispose reverses the registration and drops the reference.
 * CreateInstance, CreateInstanceAsync, Create and GetFromPool differ only in where the GObject
 * comes from.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIMahjongPoolAwakeSystem : AwakeSystem<FUIMahjongPool, FairyGUI.GObject>
    {
      public override void Awake(FUIMahjongPool self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }


	public sealed class FUIMahjongPool : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "MahjongPool";
		public FairyGUI.GComponent self;
		/// <summary>
		/// This field is null when the component has no controller named state, or when Awake
		/// returned early on a null GObject.
		/// </summary>
		public FairyGUI.Controller state;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIMahjongPool CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjongPool,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIMahjongPool> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIMahjongPool> tcs = new ETModel.ETTaskCompletionSource<FUIMahjongPool>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjongPool, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIMahjongPool Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIMahjongPool, FairyGUI.GObject>(go);
		}

		public static FUIMahjongPool GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIMahjongPool>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// The flag is set after the lookup or creation, so a wrapper first built through
			// Create becomes marked once it passes through here.
			ui.isFromFGUIPool = true;
			return ui;
        }

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
            {
				return;
            }
			// The GObject is stored before any child lookup, so the base wrapper holds the object
			// even if a later cast fails.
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
				this.state = goCom.GetController("state");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.state = null;
		}
	}
}
