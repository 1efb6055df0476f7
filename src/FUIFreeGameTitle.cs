/*
 * Wraps the slots free-game title, a FairyGUI label, in an ET component and caches its add
 * transition. Each factory hands the created object to ComponentFactory.Create, whose AwakeSystem
 * runs Awake, and Dispose reverses that binding.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIFreeGameTitleAwakeSystem: AwakeSystem<FUIFreeGameTitle, FairyGUI.GObject>
	{
		public override void Awake(FUIFreeGameTitle self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFreeGameTitle: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "FreeGameTitle";
		public FairyGUI.GLabel self;
		public FairyGUI.Transition add;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFreeGameTitle CreateInstance()
		{
			return ComponentFactory.Create<FUIFreeGameTitle, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUIFreeGameTitle> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIFreeGameTitle> tcs = new ETModel.ETTaskCompletionSource<FUIFreeGameTitle>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIFreeGameTitle, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFreeGameTitle Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIFreeGameTitle, FairyGUI.GObject>(go, false);
		}

		public static FUIFreeGameTitle GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIFreeGameTitle>(go) ?? Create(go);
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

			// self is typed as GLabel here, so go must be a GLabel or derive from it, or the cast
			// throws.
			self = (FairyGUI.GLabel) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// GetTransition returns null when the component has no transition of that name.
				add = com.GetTransition("add");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			// Base cleanup runs before the wrapper drops its references, so the fields are still
			// set while base.Dispose executes.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			add = null;
		}
	}
}
