/*
 * Wraps the InitLoad screen of the InitLoad package, exposing its progress bar, tip text and
 * center group as typed fields. Factory methods pass a GObject through ComponentFactory, whose
 * awake system calls Awake. Awake caches the children and registers the wrapper with GObjectHelper
 * for GetFromPool. Dispose clears that registration and the cached references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Connects ComponentFactory.Create&lt;FUIInitLoad, GObject&gt; to the Awake method of the
	/// instance.
	/// </summary>
	[ObjectSystem]
	public class FUIInitLoadAwakeSystem : AwakeSystem<FUIInitLoad, FairyGUI.GObject>
	{
		public override void Awake(FUIInitLoad self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIInitLoad : FUI
	{
	    public const string UIPackageName = "InitLoad";
	    
	    public const string UIResName = "InitLoad";
	    
        
		public FairyGUI.GComponent self;
		public FairyGUI.GProgressBar LoadingProgress;
		public FairyGUI.GTextField readTip;
		public FairyGUI.GGroup center;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // Only yields an object once the InitLoad package has been added to FairyGUI.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIInitLoad CreateInstance()
		{
		    return ComponentFactory.Create<FUIInitLoad, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIInitLoad> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIInitLoad> tcs = new ETTaskCompletionSource<FUIInitLoad>();
            // The task result is set in this callback, after asynchronous creation has finished.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIInitLoad, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIInitLoad Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIInitLoad, FairyGUI.GObject>(go);
		}
		
		
		public static FUIInitLoad GetFromPool(FairyGUI.GObject go)
		{
			// Reuses the wrapper tied to go by an earlier Awake, and falls back to Create
			// otherwise.
			var ui = GObjectHelper.Get<FUIInitLoad>(go);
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
				// An unnamed instance takes its Id as its name, so Id 300 gives "300".
				Name = Id.ToString();
			}
		    
		    // Any component resource passes this cast; other GObject kinds throw
		    // InvalidCastException.
		    self = (FairyGUI.GComponent)go;
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				// A missing child yields null here, because GetChild returns null and casting null
				// does not throw.
				LoadingProgress = (FairyGUI.GProgressBar)com.GetChild("LoadingProgress");
				readTip = (FairyGUI.GTextField)com.GetChild("readTip");
				center = (FairyGUI.GGroup)com.GetChild("center");
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // Guards against a second Dispose repeating the unregistration.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    // Drops the object-to-wrapper pair recorded in Awake, so pooled lookups stop finding
		    // this instance.
		    GObjectHelper.Remove(self);		    
		    self = null;
			LoadingProgress = null;
			readTip = null;
			center = null;

		}
	}
}
