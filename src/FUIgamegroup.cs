/*
 * Wraps the gamegroup component of the Info package, exposing a page controller and a rich-text
 * field. ComponentFactory's GObject reaches Awake through the awake system, and Awake caches both
 * references and registers the wrapper. Dispose undoes the registration and clears the fields.
 * FUIUpdateNotice builds this wrapper from its child named "gameContentText" and disposes it
 * together with itself.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Forwards ComponentFactory's GObject argument to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIgamegroupAwakeSystem : AwakeSystem<FUIgamegroup, FairyGUI.GObject>
	{
		public override void Awake(FUIgamegroup self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIgamegroup : FUI
	{
	    public const string UIPackageName = "Info";
	    
	    public const string UIResName = "gamegroup";
	    
      		
		public FairyGUI.GComponent self;
		public FairyGUI.Controller pageControl;
		public FairyGUI.GRichTextField gameContentText;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // Synchronous creation that depends on the Info package being loaded.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIgamegroup CreateInstance()
		{
		    return ComponentFactory.Create<FUIgamegroup, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIgamegroup> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIgamegroup> tcs = new ETTaskCompletionSource<FUIgamegroup>();
            // The task is resolved only inside this callback, once the object is ready.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIgamegroup, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIgamegroup Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIgamegroup, FairyGUI.GObject>(go);
		}
		
		
		public static FUIgamegroup GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper that an earlier Awake bound to go, if there is one.
			var ui = GObjectHelper.Get<FUIgamegroup>(go);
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
				// A blank name is replaced with the Id, so Id 64 gives "64".
				Name = Id.ToString();
			}
		    
		    self = (FairyGUI.GComponent)go;
		    // The GObject-to-wrapper entry recorded here is what GetFromPool reads back.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				// Null if the component defines no controller called "pageControl".
				pageControl = com.GetController("pageControl");
				gameContentText = (FairyGUI.GRichTextField)com.GetChild("gameContentText");
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // A repeated Dispose, such as one from the owning notice, stops here.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    // Unregisters so the GObject no longer resolves to this disposed wrapper.
		    GObjectHelper.Remove(self);		    
		    self = null;
			pageControl = null;
			gameContentText = null;

		}
	}
}
