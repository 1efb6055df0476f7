/*
 * Wraps a Chat package button in an entity and binds, by name, one controller, one text field and
 * two loaders from it. ComponentFactory creation reaches Awake through the awake system below, and
 * Awake stores the references and registers the button with GObjectHelper. GetFromPool uses that
 * entry to reuse the wrapper. Dispose removes the entry and nulls every bound reference.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIBtn_ChatType_1AwakeSystem : AwakeSystem<FUIBtn_ChatType_1, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_ChatType_1 self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIBtn_ChatType_1: FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "Btn_ChatType_1";

		public FairyGUI.GButton self;
		public FairyGUI.Controller RedDotControl;
		public FairyGUI.GTextField titlle_up;
		public FairyGUI.GLoader downIcon;
		public FairyGUI.GLoader hd;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_ChatType_1 CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_ChatType_1, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIBtn_ChatType_1> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_ChatType_1> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_ChatType_1>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_ChatType_1, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_ChatType_1 Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_ChatType_1, FairyGUI.GObject>(go);
		}
		
		public static FUIBtn_ChatType_1 GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIBtn_ChatType_1>(go);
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
			
			// GObject and Name are set before the GButton cast, so they are already assigned if
			// that cast throws.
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
				this.RedDotControl = com.GetController("RedDotControl");
				// Child names are used exactly as stored in the package, including titlle_up. A
				// missing child gives null, and a child of another type makes the cast throw.
				this.titlle_up = (FairyGUI.GTextField)com.GetChild("titlle_up");
				this.downIcon = (FairyGUI.GLoader)com.GetChild("downIcon");
				this.hd = (FairyGUI.GLoader)com.GetChild("hd");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			// self is cleared only after Remove has used it.
			this.self = null;
			this.RedDotControl = null;
			this.titlle_up = null;
			this.downIcon = null;
			// None of these children is disposed here; only the references are dropped.
			this.hd = null;

		}
	}
}
