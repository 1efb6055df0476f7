/*
 * Wraps PigBank_ThreeGold_Main, a component whose one named child, Main, is itself a
 * PigBank_ThreeGold. Awake is reached from ComponentFactory.Create through the system class. It
 * registers this wrapper and wraps the child with FUIPigBank_ThreeGold.Create, which sets up that
 * child's five columns in turn. Dispose unregisters this wrapper and disposes Main, whose own
 * Dispose disposes those columns, so one call tears down the whole tree.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIPigBank_ThreeGold_MainAwakeSystem : AwakeSystem<FUIPigBank_ThreeGold_Main, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBank_ThreeGold_Main self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIPigBank_ThreeGold_Main : FUI
	{
		public const string UIPackageName = "Slots_PigBank@PigBankGame";
		public const string UIResName = "PigBank_ThreeGold_Main";

		public FairyGUI.GComponent self;
		/// <summary>
		/// This nested wrapper is owned by this component; it is created in Awake and disposed in
		/// Dispose.
		/// </summary>
		public FUIPigBank_ThreeGold Main;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIPigBank_ThreeGold_Main CreateInstance() => ComponentFactory.Create<FUIPigBank_ThreeGold_Main, FairyGUI.GObject>(CreateGObject());

		public static async ETModel.ETTask<FUIPigBank_ThreeGold_Main> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_ThreeGold_Main>();
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIPigBank_ThreeGold_Main, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIPigBank_ThreeGold_Main Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIPigBank_ThreeGold_Main, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIPigBank_ThreeGold_Main GetFromPool(FairyGUI.GObject go)
		{
			var GCom = GObjectHelper.Get<FUIPigBank_ThreeGold_Main>(go);
			if (GCom == null)
				GCom = Create(go);
			// Marks the wrapper as obtained through the pool, whether it was found or newly made.
			GCom.isFromFGUIPool = true;
			return GCom;
		}
		#endregion

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(self, this);

			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// Wrapping the child here means Main's columns exist as soon as this wrapper's
				// Awake returns.
				Main = FUIPigBank_ThreeGold.Create(com.GetChild("Main"));
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;

			// Main's Dispose in turn disposes its five columns and unregisters itself.
			Main.Dispose();
			Main = null;
		}
	}
}
