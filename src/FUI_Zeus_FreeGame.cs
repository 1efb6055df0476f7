/*
 * Wraps the Btn_BuyFreeGame button from the Slots_Zeus@ZeusGame package as an ET component with a
 * state controller and a gold text field. It mirrors FUIBtn_UpFreeGame except for the resource and
 * the lowercase controller name. Creation runs ComponentFactory.Create, whose AwakeSystem here
 * calls Awake(go) to register the wrapper and cache its children. Dispose unregisters it and
 * clears the fields.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_BuyFreeGameAwakeSystem : AwakeSystem<FUIBtn_BuyFreeGame, GObject>
	{
		public override void Awake(FUIBtn_BuyFreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
	
    public sealed class FUIBtn_BuyFreeGame : FUI
    {
        public const string UIPackageName = "Slots_Zeus@ZeusGame";
        public const string UIResName = "Btn_BuyFreeGame";
        
        public GButton self;
        public Controller state;
        public GTextField gold;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUIBtn_BuyFreeGame CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_BuyFreeGame, GObject>(CreateGObject());
        }
        /// <summary>
        /// Only the FairyGUI callback sets the result, so if that callback never runs, the returned
        /// task never completes.
        /// </summary>
        public static ETTask<FUIBtn_BuyFreeGame> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIBtn_BuyFreeGame>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIBtn_BuyFreeGame,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIBtn_BuyFreeGame Create(GObject go)
        {
            return ComponentFactory.Create<FUIBtn_BuyFreeGame, GObject>(go);
        }
        /// <summary>
        /// Sets isFromFGUIPool on every wrapper this returns, including one that was just created.
        /// </summary>
        public static FUIBtn_BuyFreeGame GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIBtn_BuyFreeGame>(go);
            if (fui == null)
            {
                fui = FUIBtn_BuyFreeGame.Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
                return;

            // The inherited GObject is stored before the GButton cast, which can throw.
            GObject = go;

            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();

            self = (GButton)go;
            GObjectHelper.Add(self, this);

            var childCom = go.asCom;
            if (childCom != null)
            {
                // The controller is looked up by the exact name "state", unlike the "State" used
                // by FUIBtn_UpFreeGame.
                state = childCom.GetController("state");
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
            
            // Removal uses self, the same object that Awake passed to GObjectHelper.Add.
            GObjectHelper.Remove(self);
            self = null;
            state = null;
            gold = null;
        }
    }
}
