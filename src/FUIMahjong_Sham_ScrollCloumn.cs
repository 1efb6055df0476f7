/*
 * Wraps the Mahjong_Sham_ScrollCloumn component and its six children item_0 to item_5, each
 * wrapped as a FUIItem_Mahjong_Sham_Scroll. FUIMahjong_Sham_Scroll creates five of these columns,
 * so a full Sham_Scroll tree holds thirty item wrappers. Awake, reached through the awake system
 * from ComponentFactory.Create, binds the items and registers the column in GObjectHelper. Dispose
 * removes the registration and disposes all six items.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_Sham_ScrollCloumnAwakeSystem : AwakeSystem<FUIMahjong_Sham_ScrollCloumn, GObject>
	{
		/// <summary>
		/// Forwarding keeps the binding logic in the instance's Awake, which the static factory
		/// methods reach only through ComponentFactory and this system.
		/// </summary>
		public override void Awake(FUIMahjong_Sham_ScrollCloumn self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_Sham_ScrollCloumn : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Sham_ScrollCloumn";
		public GComponent self;
		public FUIItem_Mahjong_Sham_Scroll item_0;
		public FUIItem_Mahjong_Sham_Scroll item_1;
		public FUIItem_Mahjong_Sham_Scroll item_2;
		public FUIItem_Mahjong_Sham_Scroll item_3;
		public FUIItem_Mahjong_Sham_Scroll item_4;
		public FUIItem_Mahjong_Sham_Scroll item_5;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIMahjong_Sham_ScrollCloumn CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Sham_ScrollCloumn, GObject>(FUIMahjong_Sham_ScrollCloumn.CreateGObject());
		}
		public static ETTask<FUIMahjong_Sham_ScrollCloumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIMahjong_Sham_ScrollCloumn> tcs = new ETTaskCompletionSource<FUIMahjong_Sham_ScrollCloumn>();
			FUIMahjong_Sham_ScrollCloumn.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Sham_ScrollCloumn, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Sham_ScrollCloumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Sham_ScrollCloumn, GObject>(go);
		}
		public static FUIMahjong_Sham_ScrollCloumn GetFromPool(GObject go)
		{
			// GObjectHelper.Get finds a wrapper only if Awake ran for this exact GObject and
			// Dispose has not yet removed it.
			FUIMahjong_Sham_ScrollCloumn uIMahjong_Sham_ScrollCloumn = GObjectHelper.Get<FUIMahjong_Sham_ScrollCloumn>(go);
			if (uIMahjong_Sham_ScrollCloumn == null)
			{
				uIMahjong_Sham_ScrollCloumn = FUIMahjong_Sham_ScrollCloumn.Create(go);
			}
			uIMahjong_Sham_ScrollCloumn.isFromFGUIPool = true;
			return uIMahjong_Sham_ScrollCloumn;
		}
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The cast requires go to be a GComponent and throws otherwise; asCom below then
			// yields the same object.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent gComponent = go.asCom;
			if (gComponent != null)
			{
				// Items are bound in index order 0 to 5 and disposed in the same order.
				this.item_0 = FUIItem_Mahjong_Sham_Scroll.Create(gComponent.GetChild("item_0"));
				this.item_1 = FUIItem_Mahjong_Sham_Scroll.Create(gComponent.GetChild("item_1"));
				this.item_2 = FUIItem_Mahjong_Sham_Scroll.Create(gComponent.GetChild("item_2"));
				this.item_3 = FUIItem_Mahjong_Sham_Scroll.Create(gComponent.GetChild("item_3"));
				this.item_4 = FUIItem_Mahjong_Sham_Scroll.Create(gComponent.GetChild("item_4"));
				this.item_5 = FUIItem_Mahjong_Sham_Scroll.Create(gComponent.GetChild("item_5"));
			}
		}
		public override void Dispose()
		{
			// This check makes a second Dispose a no-op, so the six items are not disposed twice.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.item_0.Dispose();
			this.item_0 = null;
			this.item_1.Dispose();
			this.item_1 = null;
			this.item_2.Dispose();
			this.item_2 = null;
			this.item_3.Dispose();
			this.item_3 = null;
			this.item_4.Dispose();
			this.item_4 = null;
			this.item_5.Dispose();
			this.item_5 = null;
		}
	}
}
