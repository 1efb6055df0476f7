/*
 * Wraps the Card_Mahjong_8_Gold component from the Slots_Mahjong@MahjongGame package and binds its
 * icon and mask images to fields. The creation paths each pass a GObject to ComponentFactory, and
 * the awake system below forwards that GObject to Awake. Awake registers the wrapper with
 * GObjectHelper under its component so GetFromPool can find it again, and Dispose removes that
 * registration.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_8_GoldAwakeSystem : AwakeSystem<FUICard_Mahjong_8_Gold, GObject>
	{
		public override void Awake(FUICard_Mahjong_8_Gold self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_8_Gold : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_8_Gold";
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

		public static FUICard_Mahjong_8_Gold CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_8_Gold, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUICard_Mahjong_8_Gold> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_8_Gold> tcs = new ETTaskCompletionSource<FUICard_Mahjong_8_Gold>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_8_Gold, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUICard_Mahjong_8_Gold Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_8_Gold, GObject>(go, false);
		}

		/// <summary>
		/// Returns the wrapper that an earlier Awake registered for go, or builds a new one if
		/// there is none. In both cases the result is flagged as coming from the FairyGUI pool.
		/// </summary>
		public static FUICard_Mahjong_8_Gold GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Mahjong_8_Gold>(go);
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
			// A blank or whitespace Name falls back to the entity Id as a string, so a wrapper
			// woken without a name still gets one.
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
