/*
 * Wraps the PigBank_ThreeGold component, which holds five column components and a kuang image.
 * Awake is fed by ComponentFactory.Create through the system class. It casts the GObject to a
 * GComponent, registers the wrapper, wraps each column child as a FUIItem_PigBank_ThreeGold and
 * keeps the image. Dispose unregisters the wrapper, disposes the five column wrappers it created
 * and clears every reference.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIPigBank_ThreeGoldAwakeSystem : AwakeSystem<FUIPigBank_ThreeGold, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBank_ThreeGold self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIPigBank_ThreeGold : FUI
	{
		public const string UIPackageName = "Slots_PigBank@PigBankGame";
		public const string UIResName = "PigBank_ThreeGold";

		public FairyGUI.GComponent self;
		/// <summary>
		/// There is one column wrapper per child named Cloumn_1 to Cloumn_5, and the field names
		/// match those child names exactly.
		/// </summary>
		public FUIItem_PigBank_ThreeGold Cloumn_1;
		public FUIItem_PigBank_ThreeGold Cloumn_2;
		public FUIItem_PigBank_ThreeGold Cloumn_3;
		public FUIItem_PigBank_ThreeGold Cloumn_4;
		public FUIItem_PigBank_ThreeGold Cloumn_5;
		public FairyGUI.GImage kuang;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIPigBank_ThreeGold CreateInstance() => ComponentFactory.Create<FUIPigBank_ThreeGold, FairyGUI.GObject>(CreateGObject());

		public static async ETModel.ETTask<FUIPigBank_ThreeGold> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIPigBank_ThreeGold>();
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIPigBank_ThreeGold, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIPigBank_ThreeGold Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIPigBank_ThreeGold, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIPigBank_ThreeGold GetFromPool(FairyGUI.GObject go)
		{
			// Returns the registered wrapper if one exists; otherwise it builds one, which also
			// builds its five columns.
			var GCom = GObjectHelper.Get<FUIPigBank_ThreeGold>(go);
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
			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(self, this);

			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// Each column child gets its own wrapper component, so this object is responsible
				// for disposing all five.
				Cloumn_1 = FUIItem_PigBank_ThreeGold.Create(com.GetChild("Cloumn_1"));
				Cloumn_2 = FUIItem_PigBank_ThreeGold.Create(com.GetChild("Cloumn_2"));
				Cloumn_3 = FUIItem_PigBank_ThreeGold.Create(com.GetChild("Cloumn_3"));
				Cloumn_4 = FUIItem_PigBank_ThreeGold.Create(com.GetChild("Cloumn_4"));
				Cloumn_5 = FUIItem_PigBank_ThreeGold.Create(com.GetChild("Cloumn_5"));
				kuang = (FairyGUI.GImage)com.GetChild("kuang");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;

			// Columns are disposed in order 1 to 5 before their fields are cleared, since each is
			// a separate component made in Awake.
			Cloumn_1.Dispose();
			Cloumn_1 = null;
			Cloumn_2.Dispose();
			Cloumn_2 = null;
			Cloumn_3.Dispose();
			Cloumn_3 = null;
			Cloumn_4.Dispose();
			Cloumn_4 = null;
			Cloumn_5.Dispose();
			Cloumn_5 = null;
			// The image is a plain FairyGUI child, so only the reference is dropped.
			kuang = null;
		}
	}
}
