/*
 * Wraps a FairyGUI component from the fish_hw@HwBaiKe package in an ETHotfix entity and exposes
 * its named children as fields. Each creating method ends in ComponentFactory.Create, and the
 * awake system routes that call to Awake. Awake binds the GObject, registers the pair with
 * GObjectHelper and looks up the children. Dispose undoes that registration and disposes the
 * nested help window wrapper.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFishLockRule_HwAwakeSystem : AwakeSystem<FUIFishLockRule_Hw, GObject>
	{
		public override void Awake(FUIFishLockRule_Hw self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIFishLockRule_Hw: FUI
	{
		public const string UIPackageName = "fish_hw@HwBaiKe";
		public const string UIResName = "FishLockRule_Hw";

		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public GTextField notip;
		public GButton Btn_Select;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFishLockRule_Hw CreateInstance()
		{
			return ComponentFactory.Create<FUIFishLockRule_Hw, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIFishLockRule_Hw> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIFishLockRule_Hw>();
			CreateGObjectAsync((go) =>
			{
				// The task completes only when FairyGUI invokes this callback, so awaiting code
				// resumes after the object exists, not when CreateInstanceAsync returns.
				tcs.SetResult(ComponentFactory.Create<FUIFishLockRule_Hw, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIFishLockRule_Hw Create(GObject go)
		{
			return ComponentFactory.Create<FUIFishLockRule_Hw, GObject>(go);
		}

		public static FUIFishLockRule_Hw GetFromPool(GObject go)
		{
			// Reuses a wrapper that Awake already registered for this exact GObject; otherwise
			// Create builds one, and the flag is set in both cases.
			var ui = GObjectHelper.Get<FUIFishLockRule_Hw>(go);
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

			// The direct cast throws InvalidCastException if go is not a GComponent, and by then
			// GObject and Name are already set.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				notip = (GTextField)com.GetChild("notip");
				Btn_Select = (GButton)com.GetChild("Btn_Select");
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
			notip = null;
			Btn_Select = null;
		}
	}
}
