/*
 * Wraps the Mahjong_Reel_Scroll component, whose five children Item_0 to Item_4 are each wrapped
 * as a FUIMahjong_Reel_ScrollCloumn. Creation goes through ComponentFactory, and the awake system
 * below routes the GObject to Awake, which registers this wrapper in GObjectHelper and binds the
 * children. Dispose clears that registration and disposes all five column wrappers, so the columns
 * share this wrapper's lifetime.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// ObjectSystem lets the ET framework find this class; it runs when
	/// ComponentFactory.Create&lt;FUIMahjong_Reel_Scroll, GObject&gt; is called and only forwards
	/// to the instance's Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIMahjong_Reel_ScrollAwakeSystem : AwakeSystem<FUIMahjong_Reel_Scroll, GObject>
	{
		public override void Awake(FUIMahjong_Reel_Scroll self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_Reel_Scroll : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Reel_Scroll";
		public GComponent self;
		public FUIMahjong_Reel_ScrollCloumn Item_4;
		public FUIMahjong_Reel_ScrollCloumn Item_3;
		public FUIMahjong_Reel_ScrollCloumn Item_2;
		public FUIMahjong_Reel_ScrollCloumn Item_1;
		public FUIMahjong_Reel_ScrollCloumn Item_0;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIMahjong_Reel_Scroll CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Reel_Scroll, GObject>(FUIMahjong_Reel_Scroll.CreateGObject());
		}
		public static ETTask<FUIMahjong_Reel_Scroll> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIMahjong_Reel_Scroll> tcs = new ETTaskCompletionSource<FUIMahjong_Reel_Scroll>();
			FUIMahjong_Reel_Scroll.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Reel_Scroll, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Reel_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Reel_Scroll, GObject>(go);
		}
		public static FUIMahjong_Reel_Scroll GetFromPool(GObject go)
		{
			FUIMahjong_Reel_Scroll uIMahjong_Reel_Scroll = GObjectHelper.Get<FUIMahjong_Reel_Scroll>(go);
			if (uIMahjong_Reel_Scroll == null)
			{
				uIMahjong_Reel_Scroll = FUIMahjong_Reel_Scroll.Create(go);
			}
			// The flag is set whether the wrapper was found or newly created, so every instance
			// returned here is marked as coming from the FairyGUI pool.
			uIMahjong_Reel_Scroll.isFromFGUIPool = true;
			return uIMahjong_Reel_Scroll;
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
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent gComponent = go.asCom;
			if (gComponent != null)
			{
				// Children are looked up by exact name; a missing name gives null from GetChild,
				// which is handed to the column's Create, whose Awake then returns early on null.
				this.Item_4 = FUIMahjong_Reel_ScrollCloumn.Create(gComponent.GetChild("Item_4"));
				this.Item_3 = FUIMahjong_Reel_ScrollCloumn.Create(gComponent.GetChild("Item_3"));
				this.Item_2 = FUIMahjong_Reel_ScrollCloumn.Create(gComponent.GetChild("Item_2"));
				this.Item_1 = FUIMahjong_Reel_ScrollCloumn.Create(gComponent.GetChild("Item_1"));
				this.Item_0 = FUIMahjong_Reel_ScrollCloumn.Create(gComponent.GetChild("Item_0"));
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
			this.Item_4.Dispose();
			this.Item_4 = null;
			this.Item_3.Dispose();
			this.Item_3 = null;
			this.Item_2.Dispose();
			this.Item_2 = null;
			this.Item_1.Dispose();
			this.Item_1 = null;
			this.Item_0.Dispose();
			this.Item_0 = null;
		}
	}
}
