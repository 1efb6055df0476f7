/*
 * Wraps one FairyGUI component, named by the package and resource constants, and exposes its Spine
 * child as a typed field. New wrappers are built with ComponentFactory.Create from a GObject that
 * is made synchronously, made asynchronously or supplied by the caller. GetFromPool first looks
 * for a wrapper already registered for the GObject. Awake stores the GObject, registers the pair
 * with GObjectHelper and resolves Spine by name. Dispose removes that registration before clearing
 * the fields.
 */
namespace ETHotfix
{
	public sealed class FUIItem_Mahjong_TopMultiple : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Item_Mahjong_TopMultiple";
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D Spine;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIItem_Mahjong_TopMultiple CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Mahjong_TopMultiple,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIItem_Mahjong_TopMultiple> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIItem_Mahjong_TopMultiple> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Mahjong_TopMultiple>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Mahjong_TopMultiple, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIItem_Mahjong_TopMultiple Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIItem_Mahjong_TopMultiple, FairyGUI.GObject>(go);
		}

		public static FUIItem_Mahjong_TopMultiple GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIItem_Mahjong_TopMultiple>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// The flag is set on both a found wrapper and a freshly created one, so every result
			// of this method is marked.
			ui.isFromFGUIPool = true;
			return ui;
        }

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
            {
				return;
            }
			this.GObject = go;
			// A blank or whitespace Name falls back to the Id as text; for example, Id 1234 gives
			// the Name "1234".
			if (string.IsNullOrWhiteSpace(this.Name))
            {
				this.Name = this.Id.ToString();
            }
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var goCom = go.asCom;
			if (goCom != null)
			{
				this.Spine = (FairyGUI.GLoader3D)goCom.GetChild("Spine");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.Spine = null;
		}
	}
}
