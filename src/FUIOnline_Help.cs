/*
 * Wraps the Weal package's Online_Help component: a text field plus a nested FUIWindow_OneButton
 * wrapper built on its BaseWindow child. Awake creates the nested wrapper through
 * FUIWindow_OneButton.Create, so this object owns it. Dispose disposes that wrapper after the base
 * disposal and the unregistering, then clears the references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIOnline_HelpAwakeSystem : AwakeSystem<FUIOnline_Help, GObject>
	{
		public override void Awake(FUIOnline_Help self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIOnline_Help : FUI
    {
        public const string UIPackageName = "Weal";
        public const string UIResName = "Online_Help";
        
        public GComponent self;
        public FUIWindow_OneButton BaseWindow;
        public GTextField Online_Help;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIOnline_Help CreateInstance()
        {
            return ComponentFactory.Create<FUIOnline_Help, GObject>(CreateGObject());
        }
        /// <summary>
        /// The result is set inside the FairyGUI callback, after ComponentFactory.Create, and with
        /// it Awake, has run on the loaded object.
        /// </summary>
        public static ETTask<FUIOnline_Help> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIOnline_Help>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIOnline_Help,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIOnline_Help Create(GObject go)
        {
            return ComponentFactory.Create<FUIOnline_Help, GObject>(go);
        }
        public static FUIOnline_Help GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIOnline_Help>(go);
            if (fui == null)
            {
                fui = FUIOnline_Help.Create(go);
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

            // self and GObject refer to the same object; self is the typed view used for
            // registration and child lookups.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);

            var childCom = go.asCom;
            if (childCom != null)
            {
                // The child wrapper is a separate ET component with its own Awake. It is created
                // here rather than looked up, so each Awake of this object yields a new one.
                this.BaseWindow = FUIWindow_OneButton.Create(childCom.GetChild("BaseWindow"));
                Online_Help = (GTextField)childCom.GetChild("Online_Help");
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
            // The nested window is disposed explicitly because Awake created it.
            this.BaseWindow.Dispose();
            this.BaseWindow = null;
            Online_Help = null;
        }
    }
}
