/*
 * Wraps the left-side gift chat button from the Chat package in an entity, binding its state
 * controller and money text field. The awake system passes the display object from
 * ComponentFactory to Awake, which fills the fields and registers the button with GObjectHelper.
 * GetFromPool finds the wrapper through that entry, and Dispose removes it again.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIBtn_GiveGiftLeftChatAwakeSystem : AwakeSystem<FUIBtn_GiveGiftLeftChat, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_GiveGiftLeftChat self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIBtn_GiveGiftLeftChat: FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "Btn_GiveGiftLeftChat";

		public FairyGUI.GButton self;
		public FairyGUI.Controller state;
		public FairyGUI.GTextField money;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_GiveGiftLeftChat CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_GiveGiftLeftChat, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIBtn_GiveGiftLeftChat> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_GiveGiftLeftChat> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_GiveGiftLeftChat>();
			// CreateObjectAsync reports back through this callback, so the returned task stays
			// pending until FairyGUI invokes it.
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_GiveGiftLeftChat, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_GiveGiftLeftChat Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_GiveGiftLeftChat, FairyGUI.GObject>(go);
		}
		
		public static FUIBtn_GiveGiftLeftChat GetFromPool(FairyGUI.GObject go)
		{
			// A wrapper created earlier for the same button is returned instead of a second one.
			var fui = GObjectHelper.Get<FUIBtn_GiveGiftLeftChat>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
 				return;
			}
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			this.self = (FairyGUI.GButton)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// state and money are read only when asCom is non-null; otherwise both stay null.
				this.state = com.GetController("state");
				this.money = (FairyGUI.GTextField)com.GetChild("money");
			}
		}
		
		public override void Dispose()
		{
			// The IsDisposed check makes repeated calls return before the registration is touched
			// again.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.state = null;
			this.money = null;

		}
	}
}
