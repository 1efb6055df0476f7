/*
 * Wraps the Weal package's Item_Weal_Tab button as an ET component that exposes its RedDotControl
 * controller. Its AwakeSystem lets ComponentFactory.Create pass the GObject to Awake, which
 * registers the wrapper with GObjectHelper for later GetFromPool lookups. FUIWeal_Tab creates
 * three of these for its tab buttons and disposes them along with itself.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Weal_TabAwakeSystem : AwakeSystem<FUIItem_Weal_Tab, GObject>
	{
		public override void Awake(FUIItem_Weal_Tab self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIItem_Weal_Tab : FUI
    {
        public const string UIPackageName = "Weal";
        public const string UIResName = "Item_Weal_Tab";
        
        public GButton self;
        public Controller RedDotControl;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        /// <summary>
        /// Builds a new button from the package on each call, unlike GetFromPool, which wraps an
        /// existing GObject.
        /// </summary>
        public static FUIItem_Weal_Tab CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_Weal_Tab, GObject>(CreateGObject());
        }
        public static ETTask<FUIItem_Weal_Tab> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIItem_Weal_Tab>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIItem_Weal_Tab,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIItem_Weal_Tab Create(GObject go)
        {
            return ComponentFactory.Create<FUIItem_Weal_Tab, GObject>(go);
        }
        public static FUIItem_Weal_Tab GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIItem_Weal_Tab>(go);
            if (fui == null)
            {
                fui = FUIItem_Weal_Tab.Create(go);
            }
            // The flag is set even when the wrapper was just created here, so every result of this
            // method is marked as pool-sourced.
            fui.isFromFGUIPool = true;
            return fui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
                return;

            GObject = go;

            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();

            self = (GButton)go;
            GObjectHelper.Add(self, this);

            var childCom = go.asCom;
            if (childCom != null)
            {
                // GetController returns null when the component has no controller by that name,
                // and RedDotControl is then left null.
                RedDotControl = childCom.GetController("RedDotControl");
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            
            // Undoes the GObjectHelper.Add call made in Awake.
            GObjectHelper.Remove(self);
            self = null;
            RedDotControl = null;
        }
    }
}
