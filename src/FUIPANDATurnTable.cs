/*
 * Wraps the PANDATurnTable component of the Slots_PANDA@PANDAGame package in an ET component. It
 * exposes two nested turntable wrappers, a button, three 3D loaders and two transitions. The
 * factories and the pool lookup pass the GObject to ComponentFactory.Create. Awake registers the
 * wrapper with GObjectHelper and binds children and transitions by name. Dispose unregisters it,
 * disposes the two nested turntable wrappers and clears every other reference.
 */
namespace ETHotfix
{
	public sealed class FUIPANDATurnTable: FUI
	{
		public const string UIPackageName = "Slots_PANDA@PANDAGame";
		/// <summary>
		/// This is the resource name in the Slots_PANDA@PANDAGame package that both creation
		/// helpers use.
		/// </summary>
		public const string UIResName = "PANDATurnTable";

		public FairyGUI.GComponent self;
		public FUIPANDA_BigTurnTable big_TurnTable;
		public FUIPANDA_SmallTurnTable small_TurnTable;
		public FairyGUI.GButton Btn_ZhuanPan;
		public FairyGUI.GLoader3D anim_1;
		public FairyGUI.GLoader3D anim_2;
		public FairyGUI.GLoader3D anim_3;
		public FairyGUI.Transition chulai;
		public FairyGUI.Transition xuanzhuan;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static FUIPANDATurnTable CreateInstance()
		{
			return ComponentFactory.Create<FUIPANDATurnTable, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIPANDATurnTable> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIPANDATurnTable> tcs = new ETModel.ETTaskCompletionSource<FUIPANDATurnTable>();
			// The task completes inside FairyGUI's callback, after the object has been created and
			// wrapped.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPANDATurnTable, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIPANDATurnTable Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIPANDATurnTable, FairyGUI.GObject>(go);
		}

		public static FUIPANDATurnTable GetFromPool(FairyGUI.GObject go)
		{
			// An already registered wrapper for this GObject is reused; otherwise Create builds a
			// new one.
			FUIPANDATurnTable ui = GObjectHelper.Get<FUIPANDATurnTable>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			// A blank Name falls back to the Id as text, for example Id 300 gives "300".
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			// This throws InvalidCastException if the object is not a GComponent.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				// Both turntables are wrapped as separate components, and Dispose disposes them.
				this.big_TurnTable = FUIPANDA_BigTurnTable.Create(com.GetChild("big_TurnTable"));
				this.small_TurnTable = FUIPANDA_SmallTurnTable.Create(com.GetChild("small_TurnTable"));
				this.Btn_ZhuanPan = (FairyGUI.GButton)com.GetChild("Btn_ZhuanPan");
				this.anim_1 = (FairyGUI.GLoader3D)com.GetChild("anim_1");
				this.anim_2 = (FairyGUI.GLoader3D)com.GetChild("anim_2");
				this.anim_3 = (FairyGUI.GLoader3D)com.GetChild("anim_3");
				// Transitions are looked up with GetTransition rather than GetChild, because they
				// are not display children.
				this.chulai = com.GetTransition("chulai");
				this.xuanzhuan = com.GetTransition("xuanzhuan");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// After this call, GetFromPool no longer resolves this GObject to the disposed
			// wrapper.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.big_TurnTable.Dispose();
			this.big_TurnTable = null;
			this.small_TurnTable.Dispose();
			this.small_TurnTable = null;
			this.Btn_ZhuanPan = null;
			this.anim_1 = null;
			this.anim_2 = null;
			this.anim_3 = null;
			this.chulai = null;
			this.xuanzhuan = null;
		}
	}
}
