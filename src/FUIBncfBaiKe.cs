/*
 * Binds a FairyGUI component loaded from a package resource to an entity, and wraps its window and
 * help children in wrapper entities of their own. The awake system below passes the display object
 * from ComponentFactory to Awake. Awake sets the fields and registers the object-to-wrapper pair
 * with GObjectHelper, which GetFromPool relies on. Dispose removes that entry and disposes both
 * child wrappers.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIBncfBaiKeAwakeSystem : AwakeSystem<FUIBncfBaiKe, FairyGUI.GObject>
    {
        public override void Awake(FUIBncfBaiKe self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIBncfBaiKe: FUI
	{
		public const string UIPackageName = "fish_bncf@BncfBaiKe";
		public const string UIResName = "BncfBaiKe";

		public FairyGUI.GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIBncfHelp_Content help;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBncfBaiKe CreateInstance()
		{
			return ComponentFactory.Create<FUIBncfBaiKe, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIBncfBaiKe> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBncfBaiKe> tcs = new ETModel.ETTaskCompletionSource<FUIBncfBaiKe>();
			// The task finishes only when FairyGUI calls back, and the wrapper is built from the
			// object that the callback delivers.
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBncfBaiKe, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBncfBaiKe Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBncfBaiKe, FairyGUI.GObject>(go);
		}
		
		public static FUIBncfBaiKe GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper that Awake registered for this object, and builds a new one only
			// if none is found.
			var fui = GObjectHelper.Get<FUIBncfBaiKe>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
 				return;
			}
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				// A blank name falls back to the entity Id, so an Id of 42 gives the name "42".
				Name = Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				this.help = FUIBncfHelp_Content.Create(com.GetChild("help"));
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Runs before self is cleared because Remove is given that object.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;

		}
	}
}
