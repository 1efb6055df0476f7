/*
 * Wraps the top-level Weal component and assembles it from nested wrappers: a base window, the tab
 * strip, and the sign-in, collect-key and online panels, along with a view controller and a close
 * button. Awake creates each nested wrapper from the child with the matching name, which ties
 * their lifetimes to this object. After unregistering itself, Dispose disposes them in the order
 * they were created. The static factories differ only in whether the Weal resource is created
 * synchronously or through a FairyGUI callback.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWealAwakeSystem : AwakeSystem<FUIWeal, GObject>
	{
		public override void Awake(FUIWeal self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIWeal : FUI
    {
        public const string UIPackageName = "Weal";
        public const string UIResName = "Weal";
        
        public GComponent self;
        public Controller ViewControl;
        public FUIBaseWindow BaseWindow;
        public FUIWeal_Tab WealTab;
        public FUIWeal_SignIn SignIn_Component;
        public FUICollectKey CollectKey_Component;
        public FUIWeal_Online Online_Component;
        public GButton closeButton;
        private static GObject CreateGObject()
        {
            // The package and resource names are passed as literals that match UIPackageName and
            // UIResName.
            return UIPackage.CreateObject("Weal", "Weal");
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync("Weal", "Weal", result);
        }
        
        public static FUIWeal CreateInstance()
        {
            return ComponentFactory.Create<FUIWeal, GObject>(CreateGObject());
        }
        public static ETTask<FUIWeal> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIWeal>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIWeal,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIWeal Create(GObject go)
        {
            return ComponentFactory.Create<FUIWeal, GObject>(go);
        }
        public static FUIWeal GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIWeal>(go);
            if (fui == null)
            {
                fui = FUIWeal.Create(go);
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
                // ViewControl is only looked up and not owned, so Dispose just clears it.
                ViewControl = childCom.GetController("ViewControl");
                // Each nested Create runs that type's Awake on the named child. For the nested
                // types whose Awake is shown, a null child makes Awake return early, which leaves
                // that wrapper unbound.
                this.BaseWindow = FUIBaseWindow.Create(childCom.GetChild("BaseWindow"));
                WealTab = FUIWeal_Tab.Create(childCom.GetChild("WealTab"));
                SignIn_Component = FUIWeal_SignIn.Create(childCom.GetChild("SignIn_Component"));
                CollectKey_Component = FUICollectKey.Create(childCom.GetChild("CollectKey_Component"));
                Online_Component = FUIWeal_Online.Create(childCom.GetChild("Online_Component"));
                // closeButton is kept as a plain GButton rather than a wrapper, so Dispose only
                // clears the reference.
                closeButton = (GButton)childCom.GetChild("closeButton");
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
            ViewControl = null;
            // Nested wrappers are disposed in creation order: window, tabs, sign-in, collect-key,
            // online.
            this.BaseWindow.Dispose();
            this.BaseWindow = null;
            WealTab.Dispose();
            WealTab = null;
            SignIn_Component.Dispose();
            SignIn_Component = null;
            CollectKey_Component.Dispose();
            CollectKey_Component = null;
            Online_Component.Dispose();
            Online_Component = null;
            closeButton = null;
        }
    }
}
