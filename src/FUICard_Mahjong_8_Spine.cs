/*
 * Wraps the Card_Mahjong_8_Spine component and binds its Spine and Boom GLoader3D children to
 * fields. The static factories load the component from the Slots_Mahjong@MahjongGame package,
 * synchronously or through a callback, and build the wrapper from it. Awake then caches the
 * children and maps the component to this wrapper in GObjectHelper, and Dispose undoes that
 * mapping.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_8_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_8_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_8_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_8_Spine : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_8_Spine";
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

		public static FUICard_Mahjong_8_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_8_Spine, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUICard_Mahjong_8_Spine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_8_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_8_Spine>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_8_Spine, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUICard_Mahjong_8_Spine Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_8_Spine, GObject>(go, false);
		}

		public static FUICard_Mahjong_8_Spine GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Mahjong_8_Spine>(go);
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
			// A null go leaves every field unset and the wrapper unregistered, so a later
			// GetFromPool on that object cannot find it.
			if (go == null) return;
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				this.Name = this.Id.ToString();
			}
			// The explicit cast throws if go is not a GComponent. GetChild returns null for a
			// missing child name, which leaves that field null instead of failing.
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

			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.Spine = null;
			Boom = null;
		}
	}
}
