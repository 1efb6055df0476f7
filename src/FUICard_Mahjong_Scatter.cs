/*
 * Wraps the Card_Mahjong_Scatter component and binds three children: an icon image, a Win
 * GLoader3D and a mask image. Any factory path ends in ComponentFactory with a GObject, and the
 * awake system forwards it to Awake. Awake fills the fields and registers the wrapper under its
 * component in GObjectHelper. GetFromPool reads that registration to reuse wrappers, and Dispose
 * clears it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_ScatterAwakeSystem : AwakeSystem<FUICard_Mahjong_Scatter, GObject>
	{
		public override void Awake(FUICard_Mahjong_Scatter self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_Scatter : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_Scatter";
		public GComponent self;
		public GImage icon;
		public GLoader3D Win;
		public GImage mask;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUICard_Mahjong_Scatter CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_Scatter, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUICard_Mahjong_Scatter> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_Scatter> tcs = new ETTaskCompletionSource<FUICard_Mahjong_Scatter>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_Scatter, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUICard_Mahjong_Scatter Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_Scatter, GObject>(go, false);
		}

		public static FUICard_Mahjong_Scatter GetFromPool(GObject go)
		{
			// This lookup finds a wrapper only if Awake previously ran on this same go and Dispose
			// has not since removed it. Otherwise Create builds a fresh one.
			var ui = GObjectHelper.Get<FUICard_Mahjong_Scatter>(go);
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
				icon = (FairyGUI.GImage)child.GetChild("icon");
				Win = (FairyGUI.GLoader3D)child.GetChild("Win");
				mask = (FairyGUI.GImage)child.GetChild("mask");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			// After the base disposal the component is unregistered and all three child references
			// are dropped, so this wrapper keeps no FairyGUI objects. Repeat calls stop at the
			// IsDisposed check.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			Win = null;
			mask = null;
		}
	}
}
