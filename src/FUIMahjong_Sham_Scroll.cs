/*
 * Wraps the Mahjong_Sham_Scroll component and its five column children item_0 to item_4, each as a
 * FUIMahjong_Sham_ScrollCloumn that in turn wraps six items of its own. The awake system routes
 * the GObject from ComponentFactory.Create into Awake. Awake registers this wrapper with
 * GObjectHelper before binding the columns, and Dispose removes the registration again and
 * disposes each column.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_Sham_ScrollAwakeSystem : AwakeSystem<FUIMahjong_Sham_Scroll, GObject>
	{
		public override void Awake(FUIMahjong_Sham_Scroll self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_Sham_Scroll : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Sham_Scroll";
		public GComponent self;
		public FUIMahjong_Sham_ScrollCloumn item_4;
		public FUIMahjong_Sham_ScrollCloumn item_3;
		public FUIMahjong_Sham_ScrollCloumn item_2;
		public FUIMahjong_Sham_ScrollCloumn item_1;
		public FUIMahjong_Sham_ScrollCloumn item_0;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIMahjong_Sham_Scroll CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Sham_Scroll, GObject>(FUIMahjong_Sham_Scroll.CreateGObject());
		}
		public static ETTask<FUIMahjong_Sham_Scroll> CreateInstanceAsync(Entity domain)
		{
			// The task result is set from inside the FairyGUI callback, so awaiting code resumes
			// only after the object is created and wrapped.
			ETTaskCompletionSource<FUIMahjong_Sham_Scroll> tcs = new ETTaskCompletionSource<FUIMahjong_Sham_Scroll>();
			FUIMahjong_Sham_Scroll.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Sham_Scroll, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Sham_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Sham_Scroll, GObject>(go);
		}
		public static FUIMahjong_Sham_Scroll GetFromPool(GObject go)
		{
			FUIMahjong_Sham_Scroll uIMahjong_Sham_Scroll = GObjectHelper.Get<FUIMahjong_Sham_Scroll>(go);
			if (uIMahjong_Sham_Scroll == null)
			{
				uIMahjong_Sham_Scroll = FUIMahjong_Sham_Scroll.Create(go);
			}
			uIMahjong_Sham_Scroll.isFromFGUIPool = true;
			return uIMahjong_Sham_Scroll;
		}
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// Name is only filled when blank, so a name set before Awake is kept; otherwise the Id
			// becomes the name, e.g. Id 42 gives "42".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			// Registration happens before the columns are bound, so GetFromPool can already map
			// this GObject back to this wrapper.
			GObjectHelper.Add(this.self, this);
			GComponent gComponent = go.asCom;
			if (gComponent != null)
			{
				this.item_4 = FUIMahjong_Sham_ScrollCloumn.Create(gComponent.GetChild("item_4"));
				this.item_3 = FUIMahjong_Sham_ScrollCloumn.Create(gComponent.GetChild("item_3"));
				this.item_2 = FUIMahjong_Sham_ScrollCloumn.Create(gComponent.GetChild("item_2"));
				this.item_1 = FUIMahjong_Sham_ScrollCloumn.Create(gComponent.GetChild("item_1"));
				this.item_0 = FUIMahjong_Sham_ScrollCloumn.Create(gComponent.GetChild("item_0"));
			}
		}
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			// Each column is disposed before its field is cleared; the column's own Dispose in
			// turn disposes its six items.
			this.item_4.Dispose();
			this.item_4 = null;
			this.item_3.Dispose();
			this.item_3 = null;
			this.item_2.Dispose();
			this.item_2 = null;
			this.item_1.Dispose();
			this.item_1 = null;
			this.item_0.Dispose();
			this.item_0 = null;
		}
	}
}
