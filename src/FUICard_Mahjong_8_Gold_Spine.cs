/*
 * Wraps the Card_Mahjong_8_Gold_Spine component and exposes its two GLoader3D children, Spine and
 * Boom. Creation goes through ComponentFactory with a GObject, and the awake system below hands
 * that object to Awake. Awake records the component in self and registers the wrapper with
 * GObjectHelper, which is the lookup GetFromPool relies on to reuse wrappers.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_8_Gold_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_8_Gold_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_8_Gold_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_8_Gold_Spine : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_8_Gold_Spine";
		public GComponent self;
		public GLoader3D Spine;
		public GLoader3D Boom;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUICard_Mahjong_8_Gold_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_8_Gold_Spine, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUICard_Mahjong_8_Gold_Spine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_8_Gold_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_8_Gold_Spine>();
			// The task completes only when FairyGUI invokes the callback with the created object.
			// The wrapper is built inside that callback, so awaiting code resumes with the wrapper
			// made from the loaded object.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_8_Gold_Spine, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUICard_Mahjong_8_Gold_Spine Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_8_Gold_Spine, GObject>(go, false);
		}

		public static FUICard_Mahjong_8_Gold_Spine GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Mahjong_8_Gold_Spine>(go);
			if (ui == null)
			{
				ui = Create(go);
			}

			//标记为来自fgui池
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				this.Name = this.Id.ToString();
			}
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var child = go.asCom;
			if (child != null)
			{
				this.Spine = (FairyGUI.GLoader3D)child.GetChild("Spine");
				Boom = (FairyGUI.GLoader3D)child.GetChild("Boom");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			// base.Dispose runs first, then the GObjectHelper entry for self is removed and the
			// loader references are cleared. The IsDisposed check above turns a second call into
			// an immediate return.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.Spine = null;
			Boom = null;
		}
	}
}
