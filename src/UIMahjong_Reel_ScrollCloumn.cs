/*
 * Wraps the Mahjong_ReelScrollCloumn component, binding only its state controller and creating no
 * child wrappers. It is built through the same ComponentFactory path as the other wrappers, with
 * the awake system routing the GObject into Awake, and FUIMahjong_Reel_Scroll builds five of these
 * for its Item_0 to Item_4 children. Dispose only removes the GObjectHelper registration and drops
 * the controller reference, since this type creates no nested entities.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_Reel_ScrollCloumnAwakeSystem : AwakeSystem<FUIMahjong_Reel_ScrollCloumn, GObject>
	{
		public override void Awake(FUIMahjong_Reel_ScrollCloumn self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_Reel_ScrollCloumn : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Reel_ScrollCloumn";
		public GComponent self;
		public Controller state;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIMahjong_Reel_ScrollCloumn CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Reel_ScrollCloumn, GObject>(FUIMahjong_Reel_ScrollCloumn.CreateGObject());
		}
		public static ETTask<FUIMahjong_Reel_ScrollCloumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIMahjong_Reel_ScrollCloumn> tcs = new ETTaskCompletionSource<FUIMahjong_Reel_ScrollCloumn>();
			FUIMahjong_Reel_ScrollCloumn.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Reel_ScrollCloumn, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Reel_ScrollCloumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Reel_ScrollCloumn, GObject>(go);
		}
		public static FUIMahjong_Reel_ScrollCloumn GetFromPool(GObject go)
		{
			FUIMahjong_Reel_ScrollCloumn uIMahjong_Reel_ScrollCloumn = GObjectHelper.Get<FUIMahjong_Reel_ScrollCloumn>(go);
			if (uIMahjong_Reel_ScrollCloumn == null)
			{
				uIMahjong_Reel_ScrollCloumn = FUIMahjong_Reel_ScrollCloumn.Create(go);
			}
			uIMahjong_Reel_ScrollCloumn.isFromFGUIPool = true;
			return uIMahjong_Reel_ScrollCloumn;
		}
		public void Awake(GObject go)
		{
			if (go == null)
			{
				// This is the path taken when Reel_Scroll passes a missing child: the wrapper
				// exists but has no GObject or controller bound.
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
				// The controller is looked up by its lowercase name state; a component without it
				// leaves the field null.
				this.state = gComponent.GetController("state");
			}
		}
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Remove runs while self is still set, since the registration is found through self.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.state = null;
		}
	}
}
