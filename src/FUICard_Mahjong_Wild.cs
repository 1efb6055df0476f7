/*
 * Wraps the Card_Mahjong_Wild component and binds its icon and mask GImage children. The object
 * comes from the Slots_Mahjong@MahjongGame package through the sync or async factories, or from a
 * caller-supplied GObject through Create or GetFromPool. Awake then caches the children and
 * registers the wrapper in GObjectHelper, and Dispose removes it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_WildAwakeSystem : AwakeSystem<FUICard_Mahjong_Wild, GObject>
	{
		public override void Awake(FUICard_Mahjong_Wild self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_Wild : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_Wild";
		public GComponent self;
		public GImage icon;
		public GImage mask;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUICard_Mahjong_Wild CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_Wild, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUICard_Mahjong_Wild> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_Wild> tcs = new ETTaskCompletionSource<FUICard_Mahjong_Wild>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_Wild, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUICard_Mahjong_Wild Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_Wild, GObject>(go, false);
		}

		/// <summary>
		/// Passing the same go twice returns the same wrapper while it stays registered, instead of
		/// creating a second one.
		/// </summary>
		public static FUICard_Mahjong_Wild GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Mahjong_Wild>(go);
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
			// The registration happens before the children are looked up, so a wrapper is findable
			// through GObjectHelper even if a child cast later throws.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var child = go.asCom;
			if (child != null)
			{
				icon = (FairyGUI.GImage)child.GetChild("icon");
				mask = (FairyGUI.GImage)child.GetChild("mask");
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
			icon = null;
			mask = null;
		}
	}
}
