/*
 * Wraps the GoldenWealth_BigWin component from the fish_new_common@FishNewCommon package, binding
 * a graph named gold_effect, a GLoader3D named spine and a text field named gold. Creation routes
 * through ComponentFactory.Create into Awake, which stores the GObject, registers the wrapper with
 * GObjectHelper and binds the children. Dispose unregisters the wrapper and clears the fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIGoldenWealth_BigWinAwakeSystem : AwakeSystem<FUIGoldenWealth_BigWin, GObject>
	{
		public override void Awake(FUIGoldenWealth_BigWin self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGoldenWealth_BigWin : FUI
	{
		public const string UIPackageName = "fish_new_common@FishNewCommon";
		public const string UIResName = "GoldenWealth_BigWin";
	
		public GComponent self;
		public GGraph gold_effect;
		public GLoader3D spine;
		public GTextField gold;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGoldenWealth_BigWin CreateInstance()
		{
			return ComponentFactory.Create<FUIGoldenWealth_BigWin, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIGoldenWealth_BigWin> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIGoldenWealth_BigWin> tcs = new ETTaskCompletionSource<FUIGoldenWealth_BigWin>();
			// FairyGUI invokes the callback with the created object; the wrapper is built inside
			// it, so the task's result is already bound.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoldenWealth_BigWin, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIGoldenWealth_BigWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoldenWealth_BigWin, GObject>(go);
		}

		public static FUIGoldenWealth_BigWin GetFromPool(GObject go)
		{
			FUIGoldenWealth_BigWin ui = GObjectHelper.Get<FUIGoldenWealth_BigWin>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			// With a null object, Awake returns before GObject, Name or any field is set, so
			// nothing is registered for this wrapper.
			if (go == null)
				return;
			GObject = go;
			if(string.IsNullOrWhiteSpace(Name))
				Name = Id.ToString();

			self = (GComponent)go;

			GObjectHelper.Add(self, this);

			GComponent goC = go.asCom;
			if (goC != null)
			{
				gold_effect = (GGraph)goC.GetChild("gold_effect");
				spine = (GLoader3D)goC.GetChild("spine");
				gold = (GTextField)goC.GetChild("gold");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			base.Dispose();

			// Removal happens after base.Dispose, so the registry entry lives until the base
			// teardown has run.
			GObjectHelper.Remove(self);
			self = null;
			gold_effect = null;
			spine = null;
			gold = null;
		}
	}
}
