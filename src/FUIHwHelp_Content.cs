/*
 * Binds the HwHelp_Content component from the fish_hw@HwBaiKe package to an entity, exposing a
 * list and an FUIFishYaFenLimit wrapper. ComponentFactory.Create triggers the awake system, which
 * calls Awake to register the GObject with GObjectHelper and look up the two children by name.
 * FUIHwBaiKe creates this wrapper for its help child and later disposes it, and Dispose here
 * disposes the YaFen wrapper in turn.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIHwHelp_ContentAwakeSystem : AwakeSystem<FUIHwHelp_Content, GObject>
	{
		public override void Awake(FUIHwHelp_Content self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIHwHelp_Content: FUI
	{
		public const string UIPackageName = "fish_hw@HwBaiKe";
		public const string UIResName = "HwHelp_Content";

		public GComponent self;
		public GList list;
		public FUIFishYaFenLimit YaFen;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIHwHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIHwHelp_Content, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIHwHelp_Content> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIHwHelp_Content>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIHwHelp_Content, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIHwHelp_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUIHwHelp_Content, GObject>(go);
		}

		public static FUIHwHelp_Content GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIHwHelp_Content>(go);
			// A null result means Awake has never registered this GObject, so a new wrapper is
			// created for it.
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
				// The list is only referenced, so Dispose clears the field without disposing it,
				// unlike YaFen, which is an entity this wrapper owns.
				list = (GList)com.GetChild("list");
				YaFen = FUIFishYaFenLimit.Create(com.GetChild("YaFen"));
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
			list = null;
			YaFen.Dispose();
			YaFen = null;
		}
	}
}
