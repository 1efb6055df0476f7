/*
 * Turns the GoldenWealth_Help asset into an entity holding a help window wrapper, six numbered
 * text fields and a group named Help. The awake system sends ComponentFactory.Create to Awake.
 * Awake sets the GObject, names the entity after its Id when no name is set, registers with
 * GObjectHelper and binds the children by name. Dispose unregisters the entity and disposes the
 * window wrapper before dropping the other references.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGoldenWealth_HelpAwakeSystem : AwakeSystem<FUIGoldenWealth_Help, GObject>
	{
		public override void Awake(FUIGoldenWealth_Help self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIGoldenWealth_Help: FUI
	{
		public const string UIPackageName = "GoldenWealth";
		public const string UIResName = "GoldenWealth_Help";

		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public GTextField GoldenWealth_Help_1;
		public GTextField GoldenWealth_Help_2;
		public GTextField GoldenWealth_Help_3;
		public GTextField GoldenWealth_Help_4;
		public GTextField GoldenWealth_Help_5;
		public GTextField GoldenWealth_Help_6;
		public GGroup Help;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGoldenWealth_Help CreateInstance()
		{
			return ComponentFactory.Create<FUIGoldenWealth_Help, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGoldenWealth_Help> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIGoldenWealth_Help>();
			// CreateGObjectAsync hands FairyGUI a callback and the wrapper is built inside it, so
			// the returned task stays pending until the asset is instantiated.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoldenWealth_Help, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIGoldenWealth_Help Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoldenWealth_Help, GObject>(go);
		}

		public static FUIGoldenWealth_Help GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIGoldenWealth_Help>(go);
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
			// For example, an entity created with an empty or whitespace Name and Id 42 ends up
			// named "42".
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
				// A missing child comes back as null and casts to null without error, but a child
				// of another type makes the cast throw InvalidCastException.
				GoldenWealth_Help_1 = (GTextField)com.GetChild("GoldenWealth_Help_1");
				GoldenWealth_Help_2 = (GTextField)com.GetChild("GoldenWealth_Help_2");
				GoldenWealth_Help_3 = (GTextField)com.GetChild("GoldenWealth_Help_3");
				GoldenWealth_Help_4 = (GTextField)com.GetChild("GoldenWealth_Help_4");
				GoldenWealth_Help_5 = (GTextField)com.GetChild("GoldenWealth_Help_5");
				GoldenWealth_Help_6 = (GTextField)com.GetChild("GoldenWealth_Help_6");
				Help = (GGroup)com.GetChild("Help");
			}
		}

        public override void Dispose()
        {
			// The guard makes a second Dispose call return at once, so the window wrapper is
			// disposed only once.
			if (IsDisposed)
            {
				return;
            }
            base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			GoldenWealth_Help_1 = null;
			GoldenWealth_Help_2 = null;
			GoldenWealth_Help_3 = null;
			GoldenWealth_Help_4 = null;
			GoldenWealth_Help_5 = null;
			GoldenWealth_Help_6 = null;
			Help = null;
		}
	}
}
