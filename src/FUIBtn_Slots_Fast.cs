/*
 * Binds the slots fast button resource to an ET component and caches its state controller.
 * Creation, pool lookup and disposal follow one sequence: the object is built or received, Awake
 * binds it and registers it with GObjectHelper, and Dispose unregisters and clears it.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIBtn_Slots_FastAwakeSystem: AwakeSystem<FUIBtn_Slots_Fast, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_Slots_Fast self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_Slots_Fast: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Btn_Slots_Fast";
		public FairyGUI.GButton self;
		public FairyGUI.Controller state;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_Slots_Fast CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Slots_Fast, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIBtn_Slots_Fast> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_Slots_Fast> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Slots_Fast>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_Slots_Fast, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIBtn_Slots_Fast Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Slots_Fast, FairyGUI.GObject>(go, false);
		}

		public static FUIBtn_Slots_Fast GetFromPool(FairyGUI.GObject go)
		{
			// When GObjectHelper already holds a wrapper for go, no new component is created and
			// Awake does not run again, so the cached state controller is the one bound earlier.
			var ui = GObjectHelper.Get<FUIBtn_Slots_Fast>(go) ?? Create(go);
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

			// The cast throws InvalidCastException if go is not a GButton, and it runs before any
			// registration happens.
			self = (FairyGUI.GButton) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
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
		}
	}
}
