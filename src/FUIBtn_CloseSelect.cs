/*
 * Wraps the Rank package's Btn_CloseSelect button as an ET component so hotfix code can reach its
 * block graph. Each factory path ends in ComponentFactory.Create, and the system class forwards
 * that awake event to Awake. Awake binds the button, looks up its child and records the wrapper
 * against its GObject. GetFromPool reads that record and Dispose removes it.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIBtn_CloseSelectAwakeSystem : AwakeSystem<FUIBtn_CloseSelect, FairyGUI.GObject>
    {
        /// <summary>
        /// Receives the GObject that was handed to ComponentFactory.Create and passes it straight
        /// to the instance.
        /// </summary>
        public override void Awake(FUIBtn_CloseSelect self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIBtn_CloseSelect : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "Btn_CloseSelect";

		public FairyGUI.GButton self;
		public FairyGUI.GGraph block;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIBtn_CloseSelect CreateInstance() => ComponentFactory.Create<FUIBtn_CloseSelect, FairyGUI.GObject>(CreateGObject());

		public static async ETModel.ETTask<FUIBtn_CloseSelect> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIBtn_CloseSelect>();
			// FairyGUI reports the new object through a callback; the completion source turns that
			// into an awaitable task that finishes when the callback fires.
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIBtn_CloseSelect, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIBtn_CloseSelect Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIBtn_CloseSelect, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIBtn_CloseSelect GetFromPool(FairyGUI.GObject go)
		{
			// Looks up the wrapper that Awake registered for this GObject, so a reused GObject
			// keeps one wrapper instead of gaining a new one.
			var GCom = GObjectHelper.Get<FUIBtn_CloseSelect>(go);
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
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GButton)go;

			GObjectHelper.Add(self, this);

			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				block = (FairyGUI.GGraph)com.GetChild("block");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;

			block = null;
		}
	}
}
