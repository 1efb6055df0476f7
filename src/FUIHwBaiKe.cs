/*
 * Presents the HwBaiKe screen of the fish_hw@HwBaiKe package as an entity made of a help window
 * wrapper and an FUIHwHelp_Content wrapper. Creation through ComponentFactory.Create reaches Awake
 * through the awake system. Awake registers the GObject with GObjectHelper and creates both child
 * wrappers. Dispose unregisters the entity and disposes both children, and FUIHwHelp_Content in
 * turn disposes its YaFen wrapper.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIHwBaiKeAwakeSystem : AwakeSystem<FUIHwBaiKe, GObject>
	{
		public override void Awake(FUIHwBaiKe self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIHwBaiKe: FUI
	{
		public const string UIPackageName = "fish_hw@HwBaiKe";
		public const string UIResName = "HwBaiKe";

		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIHwHelp_Content help;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIHwBaiKe CreateInstance()
		{
			return ComponentFactory.Create<FUIHwBaiKe, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIHwBaiKe> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIHwBaiKe>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIHwBaiKe, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIHwBaiKe Create(GObject go)
		{
			return ComponentFactory.Create<FUIHwBaiKe, GObject>(go);
		}

		public static FUIHwBaiKe GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIHwBaiKe>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				// FUIHwHelp_Content.Create goes through that class's awake system, which binds its
				// list and YaFen children.
				help = FUIHwHelp_Content.Create(com.GetChild("help"));
			}
		}

        public override void Dispose()
        {
			if (IsDisposed)
            {
				return;
            }
            base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			// Both child wrappers are disposed only after base disposal and after this component's
			// own GObjectHelper entry is removed.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			help.Dispose();
			help = null;
		}
	}
}
