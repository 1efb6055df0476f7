/*
 * Wraps the Slots_PigBank@PigBankGame package's PigBank_SlotsScrollItem component, exposing its
 * icon loader and its win transition. The factory methods build the wrapper through
 * ComponentFactory.Create. Awake, given the GObject, binds the component, records the wrapper
 * against that GObject and fetches both children. Dispose clears that record and the references.
 */
namespace ETHotfix
{
	public sealed class FUIPigBank_SlotsScrollItem : FUI
	{
		/// <summary>
		/// The package name is passed unchanged to FairyGUI's UIPackage lookups in both create
		/// helpers.
		/// </summary>
		public const string UIPackageName = "Slots_PigBank@PigBankGame";
		public const string UIResName = "PigBank_SlotsScrollItem";

		public FairyGUI.GComponent self;
		public FairyGUI.GLoader icon;
		public FairyGUI.Transition win;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIPigBank_SlotsScrollItem CreateInstance() => ComponentFactory.Create<FUIPigBank_SlotsScrollItem, FairyGUI.GObject>(CreateGObject());

		public static async ETModel.ETTask<FUIPigBank_SlotsScrollItem> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_SlotsScrollItem>();
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIPigBank_SlotsScrollItem, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIPigBank_SlotsScrollItem Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIPigBank_SlotsScrollItem, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIPigBank_SlotsScrollItem GetFromPool(FairyGUI.GObject go)
		{
			var GCom = GObjectHelper.Get<FUIPigBank_SlotsScrollItem>(go);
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
			// The cast accepts any GComponent; a GObject that is not a component throws here.
			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(self, this);

			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				icon = (FairyGUI.GLoader)com.GetChild("icon");
				// GetTransition finds the named animation on the component rather than a child
				// object.
				win = com.GetTransition("win");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();

			// Removing the entry keeps GetFromPool from returning this disposed wrapper for the
			// same GObject.
			GObjectHelper.Remove(self);
			self = null;

			icon = null;
			win = null;
		}
	}
}
