/*
 * Wraps the Weal package's Weal_SignIn panel, which holds its stateControl controller, the
 * signInItems group, a GLoader3D named spine_anim and the button_get graph. Awake registers the
 * wrapper with GObjectHelper and then resolves these children by name once. Dispose unregisters
 * the wrapper and then clears them. FUIWeal owns the instance it creates from its SignIn_Component
 * child.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWeal_SignInAwakeSystem : AwakeSystem<FUIWeal_SignIn, GObject>
	{
		public override void Awake(FUIWeal_SignIn self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIWeal_SignIn : FUI
    {
        public const string UIPackageName = "Weal";
        public const string UIResName = "Weal_SignIn";
        
        public GComponent self;
        public Controller stateControl;
        public GGroup signInItems;
        public GLoader3D spine_anim;
        public GGraph button_get;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIWeal_SignIn CreateInstance()
        {
            return ComponentFactory.Create<FUIWeal_SignIn, GObject>(CreateGObject());
        }
        /// <summary>
        /// The async path does the same work as CreateInstance, except that the GObject arrives
        /// through FairyGUI's callback before the factory call.
        /// </summary>
        public static ETTask<FUIWeal_SignIn> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIWeal_SignIn>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIWeal_SignIn,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIWeal_SignIn Create(GObject go)
        {
            return ComponentFactory.Create<FUIWeal_SignIn, GObject>(go);
        }
        public static FUIWeal_SignIn GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIWeal_SignIn>(go);
            if (fui == null)
            {
                fui = FUIWeal_SignIn.Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
                return;

            GObject = go;

            // IsNullOrWhiteSpace treats a name made only of spaces as unset too, so "  " is also
            // replaced by the Id string.
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();

            self = (GComponent)go;
            GObjectHelper.Add(self, this);

            var childCom = go.asCom;
            if (childCom != null)
            {
                stateControl = childCom.GetController("stateControl");
                // GetChild finds the group by name like any other child, and the cast gives the
                // group object itself rather than its members.
                signInItems = (GGroup)childCom.GetChild("signInItems");
                spine_anim = (GLoader3D)childCom.GetChild("spine_anim");
                // button_get is a GGraph and not a GButton, so the field gives no button API.
                button_get = (GGraph)childCom.GetChild("button_get");
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The base disposal runs before the wrapper is unregistered and its fields are
            // cleared.
            base.Dispose();
            
            GObjectHelper.Remove(self);
            self = null;
            stateControl = null;
            signInItems = null;
            spine_anim = null;
            button_get = null;
        }
    }
}
