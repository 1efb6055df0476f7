/*
 * Wraps the Card_Mahjong_Scatter_Spine component, whose only bound child is the Spine GLoader3D.
 * The factories create the component from the Slots_Mahjong@MahjongGame package and pass it to
 * ComponentFactory, and the awake system calls Awake with it. Awake stores the component,
 * registers it with GObjectHelper and caches Spine. Dispose reverses the registration and clears
 * both references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_Scatter_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_Scatter_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_Scatter_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_Scatter_Spine : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_Scatter_Spine";
		public GComponent self;
		public GLoader3D Spine;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUICard_Mahjong_Scatter_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_Scatter_Spine, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUICard_Mahjong_Scatter_Spine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_Scatter_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_Scatter_Spine>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_Scatter_Spine, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUICard_Mahjong_Scatter_Spine Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_Scatter_Spine, GObject>(go, false);
		}

		/// <summary>
		/// Either reuses the wrapper already mapped to go or creates one. In both cases it marks
		/// the result with isFromFGUIPool before returning it.
		/// </summary>
		public static FUICard_Mahjong_Scatter_Spine GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Mahjong_Scatter_Spine>(go);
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
			// Name is only overwritten when it is null, empty or whitespace. A name set before
			// Awake is kept; otherwise the Id's string form is used.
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
		}
	}
}
