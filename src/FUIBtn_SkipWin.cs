/*
 * Binds a button resource from the slots package to an ET component and exposes its buttonicon
 * loader. The AwakeSystem forwards the object that ComponentFactory.Create receives to Awake,
 * which caches the button and its child and pairs them with the wrapper through GObjectHelper;
 * Dispose clears both.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIBtn_SkipWinAwakeSystem: AwakeSystem<FUIBtn_SkipWin, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_SkipWin self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_SkipWin: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "##Btn_SkipWin";
		public FairyGUI.GButton self;
		public FairyGUI.GLoader buttonicon;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_SkipWin CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_SkipWin, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIBtn_SkipWin> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_SkipWin> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_SkipWin>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_SkipWin, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIBtn_SkipWin Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_SkipWin, FairyGUI.GObject>(go, false);
		}

		public static FUIBtn_SkipWin GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_SkipWin>(go) ?? Create(go);
			// The flag is set on both a found wrapper and a newly created one.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				// A null object, such as a failed resource lookup, skips all binding and leaves
				// self and buttonicon null.
				return;
			}

			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (FairyGUI.GButton) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// GetChild gives null for a missing child, and the cast passes null through; a
				// child of another type throws InvalidCastException instead.
				buttonicon = (FairyGUI.GLoader) com.GetChild("buttonicon");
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
			buttonicon = null;
		}
	}
}
