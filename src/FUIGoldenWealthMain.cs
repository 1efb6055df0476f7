/*
 * Builds the GoldenWealthMain screen from the GoldenWealth package as an entity that pairs a base
 * window wrapper with the FUIGoldenWealth panel wrapper. The awake system forwards
 * ComponentFactory.Create to Awake, which registers the GObject with GObjectHelper and creates
 * both child wrappers from named children. Dispose unregisters this entity and disposes those two
 * children.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGoldenWealthMainAwakeSystem : AwakeSystem<FUIGoldenWealthMain, GObject>
	{
		public override void Awake(FUIGoldenWealthMain self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIGoldenWealthMain: FUI
	{
		public const string UIPackageName = "GoldenWealth";
		public const string UIResName = "GoldenWealthMain";

		public GComponent self;
		public FUIBaseWindow BaseWindow;
		public FUIGoldenWealth GoldenWealth;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGoldenWealthMain CreateInstance()
		{
			return ComponentFactory.Create<FUIGoldenWealthMain, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGoldenWealthMain> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIGoldenWealthMain>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoldenWealthMain, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIGoldenWealthMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoldenWealthMain, GObject>(go);
		}

		public static FUIGoldenWealthMain GetFromPool(GObject go)
		{
			// GObjectHelper.Get finds the wrapper that Awake registered for this GObject, so
			// asking twice for the same object returns the same entity instead of creating a
			// second one.
			var ui = GObjectHelper.Get<FUIGoldenWealthMain>(go);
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
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				GoldenWealth = FUIGoldenWealth.Create(com.GetChild("GoldenWealth"));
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
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			// FUIGoldenWealth.Dispose unregisters its own GObject and disposes its WeekMost child
			// in turn, so this single call tears down the whole panel subtree.
			GoldenWealth.Dispose();
			GoldenWealth = null;
		}
	}
}
