/*
 * Wraps the UpdateNotice component of the Info package, which owns two child wrappers: a help
 * window frame and a content group. ComponentFactory sends the GObject through the awake system to
 * Awake, which registers this wrapper and builds both children through their Create methods.
 * Dispose unregisters and disposes both children. The gameContentText field here holds the
 * FUIgamegroup wrapper, not the rich-text field of the same name inside that wrapper.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Needed for ComponentFactory.Create&lt;FUIUpdateNotice, GObject&gt; to reach Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIUpdateNoticeAwakeSystem : AwakeSystem<FUIUpdateNotice, FairyGUI.GObject>
	{
		public override void Awake(FUIUpdateNotice self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIUpdateNotice : FUI
	{
	    public const string UIPackageName = "Info";
	    
	    public const string UIResName = "UpdateNotice";
	    
        
		public FairyGUI.GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIgamegroup gameContentText;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // The Info package must be loaded before this can return an object.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIUpdateNotice CreateInstance()
		{
		    return ComponentFactory.Create<FUIUpdateNotice, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIUpdateNotice> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIUpdateNotice> tcs = new ETTaskCompletionSource<FUIUpdateNotice>();
            // The returned task only completes after FairyGUI invokes this callback.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIUpdateNotice, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIUpdateNotice Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIUpdateNotice, FairyGUI.GObject>(go);
		}
		
		
		public static FUIUpdateNotice GetFromPool(FairyGUI.GObject go)
		{
			// Prefers the wrapper already registered for go over creating a new one.
			var ui = GObjectHelper.Get<FUIUpdateNotice>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;    //对象来自于FGUI对象池
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
		    if (go == null) return;
		    GObject = go;
		    
		    // 如果是通过new创建的GComponent，可传一个name
		    if (string.IsNullOrWhiteSpace(Name))
		    {
				// Uses the entity Id as a default name, so Id 21 becomes "21".
				Name = Id.ToString();
			}
		    
		    self = (FairyGUI.GComponent)go;
		    // Registering here is what lets GetFromPool return this same instance later.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				// To reach the text itself, go through gameContentText.gameContentText on the
				// child wrapper.
				gameContentText = FUIgamegroup.Create(com.GetChild("gameContentText"));
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // Keeps both child wrappers from being disposed twice.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    GObjectHelper.Remove(self);		    
		    self = null;
			// These child wrappers were created by Awake and are owned here, so they are disposed
			// rather than only nulled.
			BaseWindow.Dispose();
			BaseWindow = null;
			gameContentText.Dispose();
			gameContentText = null;

		}
	}
}
