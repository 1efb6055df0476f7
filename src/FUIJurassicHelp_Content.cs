/*
 * Wraps the help-content component shared with JurassicBaiKe: it exposes a list and builds one
 * owned child wrapper for the bet-limit panel. The GObject arrives through ComponentFactory and
 * the awake system, and Awake caches the list, creates the child wrapper and registers itself.
 * Dispose unregisters, disposes the child and clears the fields. FUIJurassicBaiKe creates this
 * wrapper from its "help" child and disposes it, so this class's cleanup runs as part of that
 * parent's.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Routes ComponentFactory.Create&lt;FUIJurassicHelp_Content, GObject&gt; into Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIJurassicHelp_ContentAwakeSystem : AwakeSystem<FUIJurassicHelp_Content, FairyGUI.GObject>
	{
		public override void Awake(FUIJurassicHelp_Content self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIJurassicHelp_Content : FUI
	{
	    public const string UIPackageName = "fish_jurassic@JurassicBaiKe";
	    
	    public const string UIResName = "JurassicHelp_Content";
	    
      		
		public FairyGUI.GComponent self;
		public FairyGUI.GList list;
		public FUIFishYaFenLimit YaFen;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // Synchronous, so the package must already be loaded.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIJurassicHelp_Content CreateInstance()
		{
		    return ComponentFactory.Create<FUIJurassicHelp_Content, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIJurassicHelp_Content> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIJurassicHelp_Content> tcs = new ETTaskCompletionSource<FUIJurassicHelp_Content>();
            // The returned task completes only after FairyGUI's asynchronous creation calls back.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIJurassicHelp_Content, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIJurassicHelp_Content Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIJurassicHelp_Content, FairyGUI.GObject>(go);
		}
		
		
		public static FUIJurassicHelp_Content GetFromPool(FairyGUI.GObject go)
		{
			// Reuses an existing wrapper for go; a new one is made only if none is registered.
			var ui = GObjectHelper.Get<FUIJurassicHelp_Content>(go);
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
				// Empty names become the Id text; for example, Id 88 gives "88".
				Name = Id.ToString();
			}
		    
		    self = (FairyGUI.GComponent)go;
		    // Registers this wrapper so that GetFromPool can find it from the GObject.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				// Null if the component has no child named "list".
				list = (FairyGUI.GList)com.GetChild("list");
				// The child gets its own wrapper, created here and disposed only by this class's
				// Dispose.
				YaFen = FUIFishYaFenLimit.Create(com.GetChild("YaFen"));
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // Repeated calls return here, so YaFen is disposed once.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    GObjectHelper.Remove(self);		    
		    self = null;
			list = null;
			// Disposes the child wrapper that this object created in Awake.
			YaFen.Dispose();
			YaFen = null;

		}
	}
}
