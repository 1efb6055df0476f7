/*
 * Wraps the Jurassic_BigWin component from the fish_new_common@FishNewCommon package, binding the
 * gold_effect, spine and gold children plus the t0 transition. Factories feed a GObject to
 * ComponentFactory.Create, whose Awake system calls Awake to bind them and register the wrapper
 * with GObjectHelper. Dispose unregisters the wrapper and drops every reference, t0 included.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIJurassic_BigWinAwakeSystem : AwakeSystem<FUIJurassic_BigWin, GObject>
	{
		public override void Awake(FUIJurassic_BigWin self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIJurassic_BigWin : FUI
	{
		public const string UIPackageName = "fish_new_common@FishNewCommon";
		public const string UIResName = "Jurassic_BigWin";
	
		public GComponent self;
		public GGraph gold_effect;
		public GLoader3D spine;
		public GTextField gold;
		/// <summary>
		/// A FairyGUI Transition defined on the root component, fetched by name rather than as a
		/// child.
		/// </summary>
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIJurassic_BigWin CreateInstance()
		{
			return ComponentFactory.Create<FUIJurassic_BigWin, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIJurassic_BigWin> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIJurassic_BigWin> tcs = new ETTaskCompletionSource<FUIJurassic_BigWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIJurassic_BigWin, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIJurassic_BigWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIJurassic_BigWin, GObject>(go);
		}

		public static FUIJurassic_BigWin GetFromPool(GObject go)
		{
			// A miss falls through to Create, which registers the new wrapper, so the next lookup
			// for the same object hits.
			FUIJurassic_BigWin ui = GObjectHelper.Get<FUIJurassic_BigWin>(go);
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
				// GetTransition returns null when no transition named t0 exists, so t0 stays null
				// without an error.
				t0 = goC.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			gold_effect = null;
			spine = null;
			gold = null;
			t0 = null;
		}
	}
}
