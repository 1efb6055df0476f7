/*
 * Wraps the Fish_BigWin component from the fish_new_common@FishNewCommon package, exposing a
 * graph, two GLoader3D children and two text fields for hotfix code to drive. Instances come from
 * CreateInstance, CreateInstanceAsync, Create or GetFromPool. Each of these ends in
 * ComponentFactory.Create and the Awake system, which binds the children and registers the wrapper
 * with GObjectHelper until Dispose.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIFish_BigWinAwakeSystem : AwakeSystem<FUIFish_BigWin, GObject>
	{
		public override void Awake(FUIFish_BigWin self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFish_BigWin : FUI
	{
		public const string UIPackageName = "fish_new_common@FishNewCommon";
		public const string UIResName = "Fish_BigWin";
	
		public GComponent self;
		public GGraph gold_effect;
		public GLoader3D BigWin_spine;
		public GLoader3D Dragon_spine;
		public GTextField WinText;
		public GTextField Win_Xfl_Text;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFish_BigWin CreateInstance()
		{
			// If UIPackage.CreateObject returns null, Awake returns at its null check and the
			// wrapper is left unbound.
			return ComponentFactory.Create<FUIFish_BigWin, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIFish_BigWin> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFish_BigWin> tcs = new ETTaskCompletionSource<FUIFish_BigWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFish_BigWin, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIFish_BigWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIFish_BigWin, GObject>(go);
		}

		public static FUIFish_BigWin GetFromPool(GObject go)
		{
			FUIFish_BigWin ui = GObjectHelper.Get<FUIFish_BigWin>(go);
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

			// Registration pairs the GObject with this wrapper so GetFromPool can find it later;
			// Dispose removes the pair.
			GObjectHelper.Add(self, this);

			GComponent goC = go.asCom;
			if (goC != null)
			{
				gold_effect = (GGraph)goC.GetChild("gold_effect");
				BigWin_spine = (GLoader3D)goC.GetChild("BigWin_spine");
				Dragon_spine = (GLoader3D)goC.GetChild("Dragon_spine");
				WinText = (GTextField)goC.GetChild("WinText");
				Win_Xfl_Text = (GTextField)goC.GetChild("Win_Xfl_Text");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			// Returns at once when already disposed; base.Dispose runs before the registry entry
			// is removed and the fields are cleared.
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			gold_effect = null;
			BigWin_spine = null;
			Dragon_spine = null;
			WinText = null;
			Win_Xfl_Text = null;
		}
	}
}
