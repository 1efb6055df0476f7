/*
 * Binds the slots auto-start button resource to an ET component and caches two controllers, a text
 * field and a loader found on it by name. Objects come from the synchronous or asynchronous
 * FairyGUI factory or from the caller, and each goes through ComponentFactory.Create so the
 * AwakeSystem runs Awake on it. After base cleanup, Dispose nulls every cached reference so no
 * FairyGUI object stays reachable through the disposed wrapper.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIBtn_Slots_AutoStartAwakeSystem: AwakeSystem<FUIBtn_Slots_AutoStart, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_Slots_AutoStart self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_Slots_AutoStart: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Btn_Slots_AutoStart";
		public FairyGUI.GButton self;
		public FairyGUI.Controller UnLimitControl;
		public FairyGUI.Controller AutoControl;
		public FairyGUI.GTextField times;
		public FairyGUI.GLoader unLimitIcon;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_Slots_AutoStart CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Slots_AutoStart, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIBtn_Slots_AutoStart> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_Slots_AutoStart> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Slots_AutoStart>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_Slots_AutoStart, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIBtn_Slots_AutoStart Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Slots_AutoStart, FairyGUI.GObject>(go, false);
		}

		public static FUIBtn_Slots_AutoStart GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_Slots_AutoStart>(go) ?? Create(go);
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}

			GObject = go;
			// Name is filled only when blank, so a name set before Awake is kept; otherwise the
			// numeric Id becomes the name, e.g. Id 1001 gives "1001".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (FairyGUI.GButton) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// GetController returns null for a controller name the component lacks, so either
				// controller field may be null after binding.
				UnLimitControl = com.GetController("UnLimitControl");
				AutoControl = com.GetController("AutoControl");
				times = (FairyGUI.GTextField) com.GetChild("times");
				unLimitIcon = (FairyGUI.GLoader) com.GetChild("unLimitIcon");
			}
		}

		public override void Dispose()
		{
			// This guard turns a second Dispose call into a no-op.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			UnLimitControl = null;
			AutoControl = null;
			times = null;
			unLimitIcon = null;
		}
	}
}
