/*
 * Wraps the Item_Mahjong_Reel_Scroll component, and its only bound member is the SpringBack
 * transition rather than a child object. The factories create the component from the
 * Slots_Mahjong@MahjongGame package and build the wrapper through ComponentFactory, whose awake
 * system calls Awake. Awake registers the wrapper in GObjectHelper and fetches the transition, and
 * Dispose unregisters the wrapper and drops the transition reference.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Mahjong_Reel_ScrollAwakeSystem : AwakeSystem<FUIItem_Mahjong_Reel_Scroll, GObject>
	{
		public override void Awake(FUIItem_Mahjong_Reel_Scroll self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Mahjong_Reel_Scroll : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Item_Mahjong_Reel_Scroll";
		public GComponent self;
		public FairyGUI.Transition SpringBack;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Mahjong_Reel_Scroll CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Mahjong_Reel_Scroll, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_Mahjong_Reel_Scroll> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Mahjong_Reel_Scroll> tcs = new ETTaskCompletionSource<FUIItem_Mahjong_Reel_Scroll>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIItem_Mahjong_Reel_Scroll, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIItem_Mahjong_Reel_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Mahjong_Reel_Scroll, GObject>(go, false);
		}

		/// <summary>
		/// The wrapper returned here is flagged isFromFGUIPool whether it was found in
		/// GObjectHelper or newly created.
		/// </summary>
		public static FUIItem_Mahjong_Reel_Scroll GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIItem_Mahjong_Reel_Scroll>(go);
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
				// GetTransition looks the transition up by name on the component and yields null
				// if there is none, which leaves SpringBack null.
				SpringBack = (FairyGUI.Transition)child.GetTransition("SpringBack");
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
			SpringBack = null;
		}
	}
}
