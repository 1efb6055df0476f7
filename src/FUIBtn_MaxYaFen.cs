/*
 * Wraps a FairyGUI button, found by the package and resource names in the constants, in an ET
 * component and caches its Max controller. Every factory path ends in ComponentFactory.Create with
 * the button object, and the registered AwakeSystem passes that object to Awake to bind the
 * fields; Dispose undoes the binding. GetFromPool reuses a wrapper that GObjectHelper already maps
 * to the object before it builds a new one.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIBtn_MaxYaFenAwakeSystem: AwakeSystem<FUIBtn_MaxYaFen, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_MaxYaFen self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_MaxYaFen: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Btn_MaxYaFen";
		public FairyGUI.GButton self;
		public FairyGUI.Controller Max;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_MaxYaFen CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_MaxYaFen, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIBtn_MaxYaFen> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_MaxYaFen> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_MaxYaFen>();
			// The task completes only when FairyGUI runs this callback, so awaiting code resumes
			// after the wrapper has been built from the loaded object.
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_MaxYaFen, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIBtn_MaxYaFen Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_MaxYaFen, FairyGUI.GObject>(go, false);
		}

		public static FUIBtn_MaxYaFen GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_MaxYaFen>(go) ?? Create(go);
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
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			self = (FairyGUI.GButton) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				Max = com.GetController("Max");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			// Remove is given self before the next line clears it; swapping the two lines would
			// pass null instead of the button.
			GObjectHelper.Remove(self);
			self = null;
			Max = null;
		}
	}
}
