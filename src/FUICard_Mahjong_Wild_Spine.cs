/*
 * Wraps the Card_Mahjong_Wild_Spine component and binds its Spine and Boom GLoader3D children. The
 * factories load the component by package and resource name and hand it to ComponentFactory, and
 * the awake system forwards it to Awake. Awake fills the fields and registers the wrapper with
 * GObjectHelper for GetFromPool lookups, and Dispose unregisters it and clears the fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_Wild_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_Wild_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_Wild_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_Wild_Spine : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_Wild_Spine";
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

		public static FUICard_Mahjong_Wild_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_Wild_Spine, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUICard_Mahjong_Wild_Spine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_Wild_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_Wild_Spine>();
			// The callback runs once FairyGUI has finished creating the object, and SetResult then
			// completes the returned task with the wrapper built from it.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_Wild_Spine, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUICard_Mahjong_Wild_Spine Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_Wild_Spine, GObject>(go, false);
		}

		public static FUICard_Mahjong_Wild_Spine GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Mahjong_Wild_Spine>(go);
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

			// The base disposal runs before GObjectHelper.Remove. Because of the guard above, only
			// the first call reaches these steps.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.Spine = null;
			Boom = null;
		}
	}
}
