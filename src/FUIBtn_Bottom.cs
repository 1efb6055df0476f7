/*
 * Wraps a button from the Chat package in an entity and exposes one controller from it. Creation
 * through ComponentFactory reaches Awake via the awake system below. Awake registers the button
 * with GObjectHelper so GetFromPool can look it up later, and Dispose clears that entry and the
 * controller reference.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIBtn_BottomAwakeSystem : AwakeSystem<FUIBtn_Bottom, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_Bottom self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIBtn_Bottom: FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "Btn_Bottom";

		public FairyGUI.GButton self;
		public FairyGUI.Controller TextContentControl;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_Bottom CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Bottom, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIBtn_Bottom> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_Bottom> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Bottom>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Bottom, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_Bottom Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Bottom, FairyGUI.GObject>(go);
		}
		
		public static FUIBtn_Bottom GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIBtn_Bottom>(go);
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
			// The object must be a GButton; any other type makes this cast throw before the button
			// is registered with GObjectHelper.
			this.self = (FairyGUI.GButton)go;
			GObjectHelper.Add(this.self, this);
			
			// A GButton is itself a component, so asCom yields the same object and the controller
			// lookup runs.
			var com = go.asCom;
			if (com != null)
			{
				// The controller is looked up by name, so a controller renamed in the package
				// leaves this field null.
				this.TextContentControl = com.GetController("TextContentControl");
			}
		}
		
		public override void Dispose()
		{
			// A second Dispose call returns here, so the teardown runs only once.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.TextContentControl = null;

		}
	}
}
