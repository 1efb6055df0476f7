/*
 * Wraps the slots novice halo component in an ET component and caches its t0 transition. The
 * AwakeSystem routes the object given to ComponentFactory.Create into Awake, which records it as
 * GObject, names the wrapper and registers it with GObjectHelper before looking up t0; Dispose
 * reverses those steps.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUINovice_HaloAwakeSystem: AwakeSystem<FUINovice_Halo, FairyGUI.GObject>
	{
		public override void Awake(FUINovice_Halo self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUINovice_Halo: FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Novice_Halo";
		public FairyGUI.GComponent self;
		public FairyGUI.Transition t0;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUINovice_Halo CreateInstance()
		{
			return ComponentFactory.Create<FUINovice_Halo, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETModel.ETTask<FUINovice_Halo> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUINovice_Halo> tcs = new ETModel.ETTaskCompletionSource<FUINovice_Halo>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUINovice_Halo, FairyGUI.GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUINovice_Halo Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUINovice_Halo, FairyGUI.GObject>(go, false);
		}

		public static FUINovice_Halo GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUINovice_Halo>(go) ?? Create(go);
			// isFromFGUIPool is set even on a wrapper that was just created.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				// Returning here leaves GObject unset as well as t0, so a wrapper created from a
				// null object has nothing bound.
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
				t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			// IsDisposed keeps base cleanup and GObjectHelper.Remove from running twice for one
			// wrapper.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			t0 = null;
		}
	}
}
