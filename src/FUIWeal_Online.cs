/*
 * Wraps the Weal package's Weal_Online panel: a State controller, the help, get and countdown
 * buttons, and the Gold and times text fields. It binds through Awake when ComponentFactory.Create
 * runs its AwakeSystem and unbinds in Dispose. FUIWeal creates one from its Online_Component child
 * and disposes it along with itself.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWeal_OnlineAwakeSystem : AwakeSystem<FUIWeal_Online, GObject>
	{
		/// <summary>
		/// The ET object system invokes this when ComponentFactory.Create receives the
		/// FUIWeal_Online type with a GObject, and it does nothing beyond forwarding.
		/// </summary>
		public override void Awake(FUIWeal_Online self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIWeal_Online : FUI
    {
        public const string UIPackageName = "Weal";
        public const string UIResName = "Weal_Online";
        
        public GComponent self;
        public Controller State;
        public GButton Btn_Help;
        public GTextField Gold;
        public GTextField times;
        public GButton Btn_Get;
        public GButton Btn_CountDown;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIWeal_Online CreateInstance()
        {
            return ComponentFactory.Create<FUIWeal_Online, GObject>(CreateGObject());
        }
        public static ETTask<FUIWeal_Online> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIWeal_Online>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIWeal_Online,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIWeal_Online Create(GObject go)
        {
            return ComponentFactory.Create<FUIWeal_Online, GObject>(go);
        }
        /// <summary>
        /// Checking GObjectHelper first means a go that already has a registered wrapper does not
        /// get a second component.
        /// </summary>
        public static FUIWeal_Online GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIWeal_Online>(go);
            if (fui == null)
            {
                fui = FUIWeal_Online.Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
                return;

            // GObject is assigned before the name is set and the wrapper is registered, so the
            // binding exists even if the later cast throws.
            GObject = go;

            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();

            // The GComponent cast accepts button resources as well, since GButton derives from
            // GComponent.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);

            var childCom = go.asCom;
            if (childCom != null)
            {
                State = childCom.GetController("State");
                // The buttons are stored as plain FairyGUI GButtons, and no click handlers are
                // attached here.
                Btn_Help = (GButton)childCom.GetChild("Btn_Help");
                Gold = (GTextField)childCom.GetChild("Gold");
                times = (GTextField)childCom.GetChild("times");
                Btn_Get = (GButton)childCom.GetChild("Btn_Get");
                Btn_CountDown = (GButton)childCom.GetChild("Btn_CountDown");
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
            // Only the references are cleared; this method disposes none of the child objects.
            self = null;
            State = null;
            Btn_Help = null;
            Gold = null;
            times = null;
            Btn_Get = null;
            Btn_CountDown = null;
        }
    }
}
