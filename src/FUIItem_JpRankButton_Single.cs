/*
 * Wraps the Rank package's Item_JpRankButton_Single button so hotfix code can set its NameText
 * field. The system class forwards the awake event from ComponentFactory.Create to Awake. Awake
 * binds the button and text field and records the wrapper in GObjectHelper, keyed by the GObject.
 * GetFromPool reads that record and Dispose clears it.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIItem_JpRankButton_SingleAwakeSystem : AwakeSystem<FUIItem_JpRankButton_Single, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_JpRankButton_Single self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIItem_JpRankButton_Single : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "Item_JpRankButton_Single";

		public FairyGUI.GButton self;
		public FairyGUI.GTextField NameText;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIItem_JpRankButton_Single CreateInstance() => ComponentFactory.Create<FUIItem_JpRankButton_Single, FairyGUI.GObject>(CreateGObject());

		/// <summary>
		/// Awaiting yields the wrapper once FairyGUI has built the Item_JpRankButton_Single object
		/// asynchronously and the factory has run Awake on it.
		/// </summary>
		public static async ETModel.ETTask<FUIItem_JpRankButton_Single> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIItem_JpRankButton_Single>();
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIItem_JpRankButton_Single, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIItem_JpRankButton_Single Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIItem_JpRankButton_Single, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIItem_JpRankButton_Single GetFromPool(FairyGUI.GObject go)
		{
			var GCom = GObjectHelper.Get<FUIItem_JpRankButton_Single>(go);
			if (GCom == null)
				GCom = Create(go);
			GCom.isFromFGUIPool = true;
			return GCom;
		}
		#endregion

		/// <summary>
		/// Returns at once on a null GObject, leaving every field unset.
		/// </summary>
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GButton)go;

			// The GObjectHelper entry added here is what GetFromPool later finds for the same
			// GObject.
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				NameText = (FairyGUI.GTextField)com.GetChild("NameText");
			}
		}

		public override void Dispose()
		{
			// Returns early once disposed, so repeated calls do nothing further.
			if (IsDisposed) return;
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;

			NameText = null;
		}
	}
}
