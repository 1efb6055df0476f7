/*
 * Wraps the InGameInfo component of the InGameTool package in an entity that exposes two text
 * fields, roomIdText and rateText. Each creating method ends in ComponentFactory.Create, whose
 * awake system calls Awake to register the GObject with GObjectHelper and bind the fields. Dispose
 * unregisters the entity and clears both references.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIInGameInfoAwakeSystem : AwakeSystem<FUIInGameInfo, GObject>
	{
		public override void Awake(FUIInGameInfo self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIInGameInfo: FUI
	{
		public const string UIPackageName = "InGameTool";
		public const string UIResName = "InGameInfo";

		public GComponent self;
		public GTextField roomIdText;
		public GTextField rateText;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIInGameInfo CreateInstance()
		{
			return ComponentFactory.Create<FUIInGameInfo, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIInGameInfo> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIInGameInfo>();
			// The wrapper is built in FairyGUI's callback, so the task completes only after the
			// object exists.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIInGameInfo, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIInGameInfo Create(GObject go)
		{
			return ComponentFactory.Create<FUIInGameInfo, GObject>(go);
		}

		public static FUIInGameInfo GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIInGameInfo>(go);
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
			// Name is set only when it is blank, so a name given before Awake is kept.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				roomIdText = (GTextField)com.GetChild("roomIdText");
				rateText = (GTextField)com.GetChild("rateText");
			}
		}

        public override void Dispose()
        {
			if (IsDisposed)
            {
				return;
            }
            base.Dispose();

			// Undoes the GObjectHelper.Add made in Awake, which is the registration that
			// GetFromPool looks up.
			GObjectHelper.Remove(self);
			self = null;
			roomIdText = null;
			rateText = null;
		}
	}
}
