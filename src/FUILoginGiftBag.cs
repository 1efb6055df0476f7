/*
 * Wraps a login gift bag component from the Award package in an entity and binds its 3D loader
 * child. The awake system passes the object from ComponentFactory to Awake, which binds the child
 * and registers the component with GObjectHelper. GetFromPool finds the wrapper again through that
 * entry, and Dispose removes it.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUILoginGiftBagAwakeSystem : AwakeSystem<FUILoginGiftBag, FairyGUI.GObject>
    {
        public override void Awake(FUILoginGiftBag self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUILoginGiftBag: FUI
	{
		public const string UIPackageName = "Award";
		public const string UIResName = "LoginGiftBag";

		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D spine_anim;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUILoginGiftBag CreateInstance()
		{
			return ComponentFactory.Create<FUILoginGiftBag, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUILoginGiftBag> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUILoginGiftBag> tcs = new ETModel.ETTaskCompletionSource<FUILoginGiftBag>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUILoginGiftBag, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUILoginGiftBag Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUILoginGiftBag, FairyGUI.GObject>(go);
		}
		
		public static FUILoginGiftBag GetFromPool(FairyGUI.GObject go)
		{
			// Repeated calls with the same object return the same wrapper while it stays
			// registered.
			var fui = GObjectHelper.Get<FUILoginGiftBag>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves GObject, Name and self unassigned and registers nothing.
			if (go == null)
			{
 				return;
			}
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// The child named spine_anim must be a GLoader3D; a child of another type makes
				// this cast throw.
				this.spine_anim = (FairyGUI.GLoader3D)com.GetChild("spine_anim");
			}
		}
		
		public override void Dispose()
		{
			// Later calls stop here, so Remove and the null assignments run only once.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.spine_anim = null;

		}
	}
}
