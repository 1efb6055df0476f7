/*
 * Wraps the WeekMost component of the GoldenWealth package in an entity with a state controller, a
 * nested player item wrapper, three text fields and a cannon loader. The awake system passes the
 * GObject to Awake, which registers the wrapper with GObjectHelper and binds the children by name.
 * Dispose unregisters the wrapper and disposes the player item. FUIGoldenWealth creates and
 * disposes this wrapper for its WeekMost child.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGoldenWealth_WeekMostAwakeSystem : AwakeSystem<FUIGoldenWealth_WeekMost, GObject>
	{
		public override void Awake(FUIGoldenWealth_WeekMost self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIGoldenWealth_WeekMost: FUI
	{
		public const string UIPackageName = "GoldenWealth";
		public const string UIResName = "##GoldenWealth_WeekMost";

		public GComponent self;
		public Controller state;
		public FUICommonPlayerItem PlayerItem;
		public GTextField Gold;
		public GTextField ratio;
		public GTextField Time;
		public GLoader cannon;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGoldenWealth_WeekMost CreateInstance()
		{
			return ComponentFactory.Create<FUIGoldenWealth_WeekMost, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGoldenWealth_WeekMost> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIGoldenWealth_WeekMost>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoldenWealth_WeekMost, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIGoldenWealth_WeekMost Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoldenWealth_WeekMost, GObject>(go);
		}

		public static FUIGoldenWealth_WeekMost GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIGoldenWealth_WeekMost>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// Both a reused wrapper and a freshly created one get the pool flag.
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

			// The direct cast throws InvalidCastException if go is not a GComponent, and by then
			// GObject and Name are already set.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
				PlayerItem = FUICommonPlayerItem.Create(com.GetChild("PlayerItem"));
				Gold = (GTextField)com.GetChild("Gold");
				ratio = (GTextField)com.GetChild("ratio");
				Time = (GTextField)com.GetChild("Time");
				cannon = (GLoader)com.GetChild("cannon");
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
			state = null;
			// PlayerItem is its own entity, made by FUICommonPlayerItem.Create in Awake, so it is
			// disposed here rather than just dropped.
			PlayerItem.Dispose();
			PlayerItem = null;
			Gold = null;
			ratio = null;
			Time = null;
			cannon = null;
		}
	}
}
