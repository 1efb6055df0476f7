/*
 * Wraps the Slots_Menu component of the InGameTool package, exposing its three buttons. The awake
 * system passes the GObject from ComponentFactory to Awake, which caches the buttons and registers
 * the wrapper with GObjectHelper. Dispose removes the registration and clears the fields.
 * FUIInGameTool creates this wrapper from its own "Slots_Menu" child and disposes it from its
 * Dispose, so within the toolbar this menu shares the toolbar's lifetime.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Lets ComponentFactory.Create with a GObject reach Awake below.
	/// </summary>
	[ObjectSystem]
	public class FUISlots_MenuAwakeSystem : AwakeSystem<FUISlots_Menu, FairyGUI.GObject>
	{
		public override void Awake(FUISlots_Menu self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUISlots_Menu : FUI
	{
	    public const string UIPackageName = "InGameTool";
	    
	    public const string UIResName = "Slots_Menu";
	    
      		
		public FairyGUI.GComponent self;
		public FairyGUI.GButton Btn_GameSetting;
		public FairyGUI.GButton returnButton;
		public FairyGUI.GButton Btn_KeFu;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // Only returns an object if the InGameTool package has been added.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUISlots_Menu CreateInstance()
		{
		    return ComponentFactory.Create<FUISlots_Menu, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUISlots_Menu> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISlots_Menu> tcs = new ETTaskCompletionSource<FUISlots_Menu>();
            // Sets the task result inside the callback, after the object exists.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUISlots_Menu, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUISlots_Menu Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISlots_Menu, FairyGUI.GObject>(go);
		}
		
		
		public static FUISlots_Menu GetFromPool(FairyGUI.GObject go)
		{
			// A go that was already wrapped gets its existing wrapper back instead of a duplicate.
			var ui = GObjectHelper.Get<FUISlots_Menu>(go);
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
				// Without a name, the Id becomes one; for example, Id 9 gives "9".
				Name = Id.ToString();
			}
		    
		    // Throws InvalidCastException if the resource is not a component.
		    self = (FairyGUI.GComponent)go;
		    // This registration is the entry that GetFromPool looks up.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				// Missing children leave these fields null, because GetChild returns null and
				// casting null does not throw.
				Btn_GameSetting = (FairyGUI.GButton)com.GetChild("Btn_GameSetting");
				returnButton = (FairyGUI.GButton)com.GetChild("returnButton");
				Btn_KeFu = (FairyGUI.GButton)com.GetChild("Btn_KeFu");
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // Keeps a second Dispose, for example one from the owning toolbar, from running
		    // cleanup again.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    // Unregisters so GetFromPool on the same object builds a fresh wrapper.
		    GObjectHelper.Remove(self);		    
		    self = null;
			Btn_GameSetting = null;
			returnButton = null;
			Btn_KeFu = null;

		}
	}
}
