/*
 * Wraps the Lobby package's gold-center button as an entity component that exposes the button and
 * its red-dot controller. Every factory method hands a GObject to ComponentFactory, and the awake
 * system below routes it to Awake. Awake stores the references and records the object-to-wrapper
 * pair in GObjectHelper, which GetFromPool reads and Dispose erases.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Needed so that ComponentFactory.Create with a GObject argument reaches Awake below.
	/// </summary>
	[ObjectSystem]
	public class FUIBtn_GoldCenterAwakeSystem : AwakeSystem<FUIBtn_GoldCenter, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_GoldCenter self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIBtn_GoldCenter : FUI
	{
	    public const string UIPackageName = "Lobby";
	    
	    public const string UIResName = "Btn_GoldCenter";
	    
      		
		public FairyGUI.GButton self;
		public FairyGUI.Controller redDotControl;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIBtn_GoldCenter CreateInstance()
		{
		    // Synchronous creation, so the Lobby package must already be loaded for a usable
		    // object.
		    return ComponentFactory.Create<FUIBtn_GoldCenter, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIBtn_GoldCenter> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIBtn_GoldCenter> tcs = new ETTaskCompletionSource<FUIBtn_GoldCenter>();
            // The task result is set only from FairyGUI's callback, after the object has been
            // built.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIBtn_GoldCenter, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIBtn_GoldCenter Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_GoldCenter, FairyGUI.GObject>(go);
		}
		
		
		public static FUIBtn_GoldCenter GetFromPool(FairyGUI.GObject go)
		{
			// If go was already wrapped, the same wrapper is reused instead of a second one being
			// created.
			var ui = GObjectHelper.Get<FUIBtn_GoldCenter>(go);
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
				// Blank names become the entity Id as text; for example, Id 42 becomes "42".
				Name = Id.ToString();
			}
		    
		    // The cast fails with InvalidCastException unless the resource is a GButton.
		    self =  (FairyGUI.GButton)go;
		    // Registers the pair so that GetFromPool can find this wrapper from the GObject alone.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				redDotControl = com.GetController("redDotControl");
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // Returning here keeps repeated calls from unregistering twice.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    // Erases the pair that Awake recorded, so later lookups on this GObject no longer find
		    // the disposed wrapper.
		    GObjectHelper.Remove(self);		    
		    self = null;
			redDotControl = null;

		}
	}
}
