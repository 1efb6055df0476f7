/*
 * Wraps the JurassicBaiKe component as an entity component and builds two owned child wrappers: a
 * help window frame and the help content. ComponentFactory passes the GObject through the awake
 * system to Awake, which registers this wrapper and creates both children with their own Create
 * methods. Dispose unregisters and disposes both children. Disposing the content also disposes the
 * wrapper that the content owns, so a single Dispose here tears down the whole tree.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the GObject from ComponentFactory.Create to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIJurassicBaiKeAwakeSystem : AwakeSystem<FUIJurassicBaiKe, FairyGUI.GObject>
	{
		public override void Awake(FUIJurassicBaiKe self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIJurassicBaiKe : FUI
	{
	    public const string UIPackageName = "fish_jurassic@JurassicBaiKe";
	    
	    public const string UIResName = "JurassicBaiKe";
	    
      		
		public FairyGUI.GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIJurassicHelp_Content help;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // Needs the package named by UIPackageName to have been added beforehand.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIJurassicBaiKe CreateInstance()
		{
		    return ComponentFactory.Create<FUIJurassicBaiKe, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIJurassicBaiKe> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIJurassicBaiKe> tcs = new ETTaskCompletionSource<FUIJurassicBaiKe>();
            // The awaited task finishes in this callback, after the object is built.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIJurassicBaiKe, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIJurassicBaiKe Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIJurassicBaiKe, FairyGUI.GObject>(go);
		}
		
		
		public static FUIJurassicBaiKe GetFromPool(FairyGUI.GObject go)
		{
			// Finds a wrapper already bound to go; only an unbound go is wrapped anew.
			var ui = GObjectHelper.Get<FUIJurassicBaiKe>(go);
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
				// Falls back to the Id as the name, so Id 12 gives "12".
				Name = Id.ToString();
			}
		    
		    self = (FairyGUI.GComponent)go;
		    // GetFromPool relies on this registration to find the wrapper later.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				// Both children get full wrappers through Create, each running its own Awake, so
				// their own fields are filled in too.
				BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				help = FUIJurassicHelp_Content.Create(com.GetChild("help"));
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // Stops a repeated Dispose from disposing the children again.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    GObjectHelper.Remove(self);		    
		    self = null;
			// This class created these child wrappers in Awake, so it disposes them as well as
			// nulling them.
			BaseWindow.Dispose();
			BaseWindow = null;
			help.Dispose();
			help = null;

		}
	}
}
