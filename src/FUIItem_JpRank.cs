/*
 * Wraps the Rank package's Item_JpRank button, giving hotfix code typed access to its GameIcon
 * loader and GameName text field. Instances come from CreateInstance, CreateInstanceAsync, Create
 * or GetFromPool, and each of these ends in ComponentFactory.Create, whose awake event the system
 * class forwards to Awake. Awake binds the children and registers the wrapper under its GObject,
 * and Dispose reverses that.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIItem_JpRankAwakeSystem : AwakeSystem<FUIItem_JpRank, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_JpRank self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIItem_JpRank : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "Item_JpRank";

		public FairyGUI.GButton self;
		public FairyGUI.GLoader GameIcon;
		public FairyGUI.GTextField GameName;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIItem_JpRank CreateInstance() => ComponentFactory.Create<FUIItem_JpRank, FairyGUI.GObject>(CreateGObject());

		public static async ETModel.ETTask<FUIItem_JpRank> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIItem_JpRank>();
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIItem_JpRank, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIItem_JpRank Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIItem_JpRank, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIItem_JpRank GetFromPool(FairyGUI.GObject go)
		{
			var GCom = GObjectHelper.Get<FUIItem_JpRank>(go);
			if (GCom == null)
				GCom = Create(go);
			// Set even when the wrapper was just created, marking it as taken through the pool
			// path.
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

			// asCom yields null when the object is not a component, leaving both child fields
			// null.
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				GameIcon = (FairyGUI.GLoader)com.GetChild("GameIcon");
				GameName = (FairyGUI.GTextField)com.GetChild("GameName");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();

			// Unregistering after base.Dispose stops GetFromPool from handing back this disposed
			// wrapper for the same GObject.
			GObjectHelper.Remove(self);
			self = null;

			GameIcon = null;
			GameName = null;
		}
	}
}
