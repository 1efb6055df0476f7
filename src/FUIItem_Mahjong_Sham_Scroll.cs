/*
 * Wraps the Item_Mahjong_Sham_Scroll component and binds its icon child as a GLoader. Instances
 * come from the package-loading factories or from an existing GObject through Create or
 * GetFromPool, and all of them are built through ComponentFactory. The awake system forwards the
 * object to Awake, which registers the wrapper with GObjectHelper and caches icon, and Dispose
 * undoes both.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Mahjong_Sham_ScrollAwakeSystem : AwakeSystem<FUIItem_Mahjong_Sham_Scroll, GObject>
	{
		public override void Awake(FUIItem_Mahjong_Sham_Scroll self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Mahjong_Sham_Scroll : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Item_Mahjong_Sham_Scroll";
		public GComponent self;
		public GLoader icon;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Mahjong_Sham_Scroll CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Mahjong_Sham_Scroll, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_Mahjong_Sham_Scroll> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Mahjong_Sham_Scroll> tcs = new ETTaskCompletionSource<FUIItem_Mahjong_Sham_Scroll>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIItem_Mahjong_Sham_Scroll, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIItem_Mahjong_Sham_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Mahjong_Sham_Scroll, GObject>(go, false);
		}

		public static FUIItem_Mahjong_Sham_Scroll GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIItem_Mahjong_Sham_Scroll>(go);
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
				// icon is a GLoader here rather than a GImage, so a child with this name of any
				// other type makes this cast throw.
				icon = (FairyGUI.GLoader)child.GetChild("icon");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			// Dispose clears the GObjectHelper entry for self and then nulls both fields. A second
			// call returns at the IsDisposed check.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
		}
	}
}
