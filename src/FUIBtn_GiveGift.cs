/*
 * Wraps the Lobby package's gift button in an entity component so game code can reach the button
 * and its red-dot controller. Every creation path ends in ComponentFactory.Create with a GObject,
 * and the awake system below forwards that GObject to Awake. Awake caches the references and
 * registers the wrapper with GObjectHelper. Dispose removes that registration and clears the
 * fields.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Bridges ComponentFactory.Create&lt;FUIBtn_GiveGift, GObject&gt; to the instance Awake, which
	/// does the real setup.
	/// </summary>
	[ObjectSystem]
	public class FUIBtn_GiveGiftAwakeSystem : AwakeSystem<FUIBtn_GiveGift, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_GiveGift self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	public sealed class FUIBtn_GiveGift : FUI
	{
	    public const string UIPackageName = "Lobby";
	    
	    public const string UIResName = "Btn_GiveGift";
	    
      		
		public FairyGUI.GButton self;
		public FairyGUI.Controller redDotControl;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    // FairyGUI only returns an object here when the package named by UIPackageName has
		    // already been added.
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		public static FUIBtn_GiveGift CreateInstance()
		{
		    return ComponentFactory.Create<FUIBtn_GiveGift, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIBtn_GiveGift> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIBtn_GiveGift> tcs = new ETTaskCompletionSource<FUIBtn_GiveGift>();
            // The returned task is not complete when this method returns; it completes inside the
            // FairyGUI callback, once the object exists.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIBtn_GiveGift, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIBtn_GiveGift Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_GiveGift, FairyGUI.GObject>(go);
		}
		
		
		public static FUIBtn_GiveGift GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper an earlier Awake registered for go if there is one; otherwise it
			// wraps go anew.
			var ui = GObjectHelper.Get<FUIBtn_GiveGift>(go);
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
				// The name falls back to the entity Id, so Id 1001 gives the name "1001".
				Name = Id.ToString();
			}
		    
		    // Throws InvalidCastException unless the resource is a GButton.
		    self =  (FairyGUI.GButton)go;
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				// Null when the component has no controller named "redDotControl".
				redDotControl = com.GetController("redDotControl");
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // A second Dispose returns here, so the object is unregistered at most once.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    // Without this, GetFromPool on the same GObject would keep handing back this disposed
		    // wrapper.
		    GObjectHelper.Remove(self);		    
		    self = null;
			redDotControl = null;

		}
	}
}
