/*
 * Wraps the Weal package's Weal_Tab strip: a TabControl controller and three FUIItem_Weal_Tab
 * button wrappers for the sign-in, collect-key and online tabs. Awake creates those wrappers from
 * the children with matching names, which runs each one's own Awake and registration. After its
 * own base disposal and unregistering, Dispose disposes all three. FUIWeal builds one of these
 * from its WealTab child.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWeal_TabAwakeSystem : AwakeSystem<FUIWeal_Tab, GObject>
	{
		public override void Awake(FUIWeal_Tab self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIWeal_Tab : FUI
    {
        public const string UIPackageName = "Weal";
        public const string UIResName = "Weal_Tab";
        
        public GComponent self;
        public Controller TabControl;
        public FUIItem_Weal_Tab Btn_SignIn;
        public FUIItem_Weal_Tab Btn_CollectKey;
        public FUIItem_Weal_Tab Btn_OnLine;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIWeal_Tab CreateInstance()
        {
            return ComponentFactory.Create<FUIWeal_Tab, GObject>(CreateGObject());
        }
        public static ETTask<FUIWeal_Tab> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIWeal_Tab>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIWeal_Tab,GObject>(result));
            }); 
            return tcs.Task;
        }
        /// <summary>
        /// Create always makes a new component, even if go already has a registered wrapper.
        /// GetFromPool is the variant that checks first.
        /// </summary>
        public static FUIWeal_Tab Create(GObject go)
        {
            return ComponentFactory.Create<FUIWeal_Tab, GObject>(go);
        }
        public static FUIWeal_Tab GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIWeal_Tab>(go);
            if (fui == null)
            {
                fui = FUIWeal_Tab.Create(go);
            }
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

            self = (GComponent)go;
            GObjectHelper.Add(self, this);

            var childCom = go.asCom;
            if (childCom != null)
            {
                TabControl = childCom.GetController("TabControl");
                // Create is used rather than GetFromPool, so this method does not set
                // isFromFGUIPool on the tab wrappers.
                Btn_SignIn = FUIItem_Weal_Tab.Create(childCom.GetChild("Btn_SignIn"));
                Btn_CollectKey = FUIItem_Weal_Tab.Create(childCom.GetChild("Btn_CollectKey"));
                Btn_OnLine = FUIItem_Weal_Tab.Create(childCom.GetChild("Btn_OnLine"));
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            
            GObjectHelper.Remove(self);
            self = null;
            TabControl = null;
            // Awake created the three tab wrappers, so they are disposed here along with the
            // strip.
            Btn_SignIn.Dispose();
            Btn_SignIn = null;
            Btn_CollectKey.Dispose();
            Btn_CollectKey = null;
            Btn_OnLine.Dispose();
            Btn_OnLine = null;
        }
    }
}
