/*
 * Wraps the slots novice content component in an ET component and caches its content_rate text
 * field. Creation goes through ComponentFactory.Create, whose registered AwakeSystem forwards the
 * object to Awake. GetFromPool first tries the wrapper that GObjectHelper already maps to that
 * object.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUINovice_ContentAwakeSystem: AwakeSystem<FUINovice_Content, FairyGUI.GObject>
	{
		public override void Awake(FUINovice_Content self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUINovice_Content: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Novice_Content";
		public FairyGUI.GComponent self;
		public FairyGUI.GTextField content_rate;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUINovice_Content CreateInstance()
		{
			return ComponentFactory.Create<FUINovice_Content, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUINovice_Content> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUINovice_Content> tcs = new ETModel.ETTaskCompletionSource<FUINovice_Content>();
			// The wrapper is built inside the callback, after FairyGUI has finished creating the
			// object, and this SetResult is the only place tcs is completed.
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUINovice_Content, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUINovice_Content Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUINovice_Content, FairyGUI.GObject>(go, false);
		}

		public static FUINovice_Content GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUINovice_Content>(go) ?? Create(go);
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

			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// content_rate stays null when the component has no child of that name.
				content_rate = (FairyGUI.GTextField) com.GetChild("content_rate");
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
			// Clearing self and content_rate lets the FairyGUI objects be collected even while the
			// disposed wrapper is still referenced.
			self = null;
			content_rate = null;
		}
	}
}
