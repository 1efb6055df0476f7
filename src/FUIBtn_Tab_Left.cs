/*
 * Wraps the Rank package's Btn_Tab_Left button and exposes its RedDotControl controller to hotfix
 * code. Creation goes through ComponentFactory.Create, whose awake event the system class hands to
 * Awake. Awake casts the GObject to a GButton, registers the wrapper for it in GObjectHelper and
 * fetches the controller. Dispose unregisters the wrapper and drops these references.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIBtn_Tab_LeftAwakeSystem : AwakeSystem<FUIBtn_Tab_Left, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_Tab_Left self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIBtn_Tab_Left : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "Btn_Tab_Left";

		public FairyGUI.GButton self;
		public FairyGUI.Controller RedDotControl;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIBtn_Tab_Left CreateInstance() => ComponentFactory.Create<FUIBtn_Tab_Left, FairyGUI.GObject>(CreateGObject());

		public static async ETModel.ETTask<FUIBtn_Tab_Left> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Tab_Left>();
			// Create runs inside the FairyGUI callback, so the awaited result already has its
			// controller bound.
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIBtn_Tab_Left, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIBtn_Tab_Left Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIBtn_Tab_Left, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIBtn_Tab_Left GetFromPool(FairyGUI.GObject go)
		{
			var GCom = GObjectHelper.Get<FUIBtn_Tab_Left>(go);
			if (GCom == null)
				GCom = Create(go);
			GCom.isFromFGUIPool = true;
			return GCom;
		}
		#endregion

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			// Keeps any existing name; a blank or whitespace Name becomes the entity Id as text,
			// e.g. Id 1024 gives "1024".
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			// The cast throws if the GObject is not a GButton, so this wrapper only fits button
			// resources.
			self = (FairyGUI.GButton)go;

			GObjectHelper.Add(self, this);

			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// GetController looks the controller up by name on the component, not among its
				// child objects.
				RedDotControl = com.GetController("RedDotControl");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;

			RedDotControl = null;
		}
	}
}
