/*
 * Wraps the InitLoadBar component of the InitLoad package and exposes its bar image. A GObject
 * enters through ComponentFactory, and the awake system here hands it to Awake. Awake caches the
 * bar and records the wrapper in GObjectHelper. Dispose reverses both steps.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Makes ComponentFactory's GObject argument reach Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIInitLoadBarAwakeSystem : AwakeSystem<FUIInitLoadBar, FairyGUI.GObject>
	{
		public override void Awake(FUIInitLoadBar self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIInitLoadBar : FUI
	{
	    public const string UIPackageName = "InitLoad";
	    
	    public const string UIResName = "InitLoadBar";
	    
        
		public FairyGUI.GComponent self;
		public FairyGUI.GImage bar;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // Synchronous; the InitLoad package has to be loaded first.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIInitLoadBar CreateInstance()
		{
		    return ComponentFactory.Create<FUIInitLoadBar, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIInitLoadBar> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIInitLoadBar> tcs = new ETTaskCompletionSource<FUIInitLoadBar>();
            // Completes the returned task from FairyGUI's callback, once creation has finished.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIInitLoadBar, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIInitLoadBar Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIInitLoadBar, FairyGUI.GObject>(go);
		}
		
		
		public static FUIInitLoadBar GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper registered for go, if any, before building a new one.
			var ui = GObjectHelper.Get<FUIInitLoadBar>(go);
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
				// Uses the Id as text when no name is set; for example, Id 5 becomes "5".
				Name = Id.ToString();
			}
		    
		    // The cast rejects resources that are not components, with an InvalidCastException.
		    self = (FairyGUI.GComponent)go;
		    // Recording the pair here lets GetFromPool find this wrapper from the GObject.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				// Null if the component has no child named "bar".
				bar = (FairyGUI.GImage)com.GetChild("bar");
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // A second call returns here, so cleanup runs once.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    // Unregisters so the pooled GObject no longer maps to this disposed wrapper.
		    GObjectHelper.Remove(self);		    
		    self = null;
			bar = null;

		}
	}
}
