/*
 * Wraps a button from the Slots_Zeus@ZeusGame package as an ET component and caches its State
 * controller and gold text field. Every factory method ends in ComponentFactory.Create with a
 * GObject, which runs the AwakeSystem below and so Awake(go). Awake binds the wrapper to that
 * GObject and registers it with GObjectHelper so that GetFromPool can find it again. Dispose
 * removes that registration and drops the cached references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_UpFreeGameAwakeSystem : AwakeSystem<FUIBtn_UpFreeGame, GObject>
	{
		/// <summary>
		/// The ET object system calls this when a FUIBtn_UpFreeGame is created with a GObject
		/// argument, and it only forwards to the instance Awake.
		/// </summary>
		public override void Awake(FUIBtn_UpFreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIBtn_UpFreeGame : FUI
    {
        public const string UIPackageName = "Slots_Zeus@ZeusGame";
        public const string UIResName = "Btn_UpFreeGame";
        
        public GButton self;
        public Controller State;
        public GTextField gold;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIBtn_UpFreeGame CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_UpFreeGame, GObject>(CreateGObject());
        }
        /// <summary>
        /// The task completes only when FairyGUI invokes the callback with the created object. The
        /// domain argument is not read.
        /// </summary>
        public static ETTask<FUIBtn_UpFreeGame> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIBtn_UpFreeGame>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIBtn_UpFreeGame,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIBtn_UpFreeGame Create(GObject go)
        {
            return ComponentFactory.Create<FUIBtn_UpFreeGame, GObject>(go);
        }
        /// <summary>
        /// Reuses the wrapper GObjectHelper returns for go and creates one only when that lookup is
        /// null.
        /// </summary>
        public static FUIBtn_UpFreeGame GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIBtn_UpFreeGame>(go);
            if (fui == null)
            {
                fui = FUIBtn_UpFreeGame.Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            // A null go leaves every field unset and the component unbound.
            if (go == null)
                return;

            GObject = go;

            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();

            // The cast throws if go is not a GButton, so this wrapper only fits button resources.
            self = (GButton)go;
            GObjectHelper.Add(self, this);

            var childCom = go.asCom;
            if (childCom != null)
            {
                State = childCom.GetController("State");
                gold = (GTextField)childCom.GetChild("gold");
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
            State = null;
            gold = null;
        }
    }
}
