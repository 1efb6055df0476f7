/*
 * Wraps the Rank package's Item_Rank row, a GComponent holding several children: rank text, a
 * background loader, four player slots, a game icon, a gold display, signature, rate and time
 * texts, and a playback button. Awake is reached from ComponentFactory.Create through the system
 * class and binds each child by name. The player slots and the gold display get their own wrappers
 * through their Create methods, so this row owns them. Dispose unregisters the row and disposes
 * those nested wrappers before clearing the fields.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIItem_RankAwakeSystem : AwakeSystem<FUIItem_Rank, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_Rank self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIItem_Rank : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "Item_Rank";

		public FairyGUI.GComponent self;
		/// <summary>
		/// Controllers are fetched by name in Awake; FairyGUI controllers switch a component
		/// between its designed pages.
		/// </summary>
		public FairyGUI.Controller rankControl;
		public FairyGUI.Controller RankTypeControl;
		public FairyGUI.GLoader bg;
		public FairyGUI.GTextField rank;
		public FUICommonPlayerItem PlayerItem_1;
		public FUICommonPlayerItem PlayerItem_2;
		public FUICommonPlayerItem PlayerItem_3;
		public FUICommonPlayerItem PlayerItem_4;
		public FairyGUI.GLoader GameIcon;
		public FUIRankItem_Gold Gold;
		public FairyGUI.GTextField signature;
		public FairyGUI.GTextField Rate;
		public FairyGUI.GTextField Time;
		public FairyGUI.GButton Btn_PlayBack;

		#region
		// 创建组件对象
		private static FairyGUI.GObject CreateGObject() => FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);

		// 异步创建组件对象
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result) => FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);

		/// <summary>
		/// 创建组件对象并生成实例
		/// </summary>
		public static FUIItem_Rank CreateInstance() => ComponentFactory.Create<FUIItem_Rank, FairyGUI.GObject>(CreateGObject());

		public static async ETModel.ETTask<FUIItem_Rank> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIItem_Rank>();
			CreateGObjectAsync((FairyGUI.GObject go) => tcs.SetResult(ComponentFactory.Create<FUIItem_Rank, FairyGUI.GObject>(go)));
			return await tcs.Task;
		}

		/// <summary>
		/// 用已有的 GObject 生成实例
		/// </summary>
		public static FUIItem_Rank Create(FairyGUI.GObject go) => ComponentFactory.Create<FUIItem_Rank, FairyGUI.GObject>(go);

		/// <summary>
		/// 从对象池获取一个实例
		/// </summary>
		public static FUIItem_Rank GetFromPool(FairyGUI.GObject go)
		{
			// Finds the row wrapper registered for this GObject, making one only when none exists.
			var GCom = GObjectHelper.Get<FUIItem_Rank>(go);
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
			// Unlike the button wrappers, this one casts to GComponent, so any component resource
			// fits.
			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(self, this);

			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				rankControl = com.GetController("rankControl");
				RankTypeControl = com.GetController("RankTypeControl");
				bg = (FairyGUI.GLoader)com.GetChild("bg");
				rank = (FairyGUI.GTextField)com.GetChild("rank");
				// Each player slot child is wrapped through FUICommonPlayerItem.Create, which
				// makes a separate component that this row must dispose.
				PlayerItem_1 = FUICommonPlayerItem.Create(com.GetChild("PlayerItem_1"));
				PlayerItem_2 = FUICommonPlayerItem.Create(com.GetChild("PlayerItem_2"));
				PlayerItem_3 = FUICommonPlayerItem.Create(com.GetChild("PlayerItem_3"));
				PlayerItem_4 = FUICommonPlayerItem.Create(com.GetChild("PlayerItem_4"));
				GameIcon = (FairyGUI.GLoader)com.GetChild("GameIcon");
				Gold = FUIRankItem_Gold.Create(com.GetChild("Gold"));
				signature = (FairyGUI.GTextField)com.GetChild("signature");
				Rate = (FairyGUI.GTextField)com.GetChild("Rate");
				Time = (FairyGUI.GTextField)com.GetChild("Time");
				Btn_PlayBack = (FairyGUI.GButton)com.GetChild("Btn_PlayBack");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();

			// The row is unregistered first, then the nested wrappers it created in Awake are
			// disposed one by one.
			GObjectHelper.Remove(self);
			self = null;

			rankControl = null;
			RankTypeControl = null;
			bg = null;
			rank = null;
			// Nested wrappers are disposed, not just dropped, because Awake made them; plain
			// FairyGUI children only lose their references.
			PlayerItem_1.Dispose();
			PlayerItem_1 = null;
			PlayerItem_2.Dispose();
			PlayerItem_2 = null;
			PlayerItem_3.Dispose();
			PlayerItem_3 = null;
			PlayerItem_4.Dispose();
			PlayerItem_4 = null;
			GameIcon = null;
			Gold.Dispose();
			Gold = null;
			signature = null;
			Rate = null;
			Time = null;
			Btn_PlayBack = null;
		}
	}
}
