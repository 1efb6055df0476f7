/*
 * Wraps the right-side gift chat button from the Chat package in an entity. It has the same layout
 * as the left-side one: a state controller and a money text field. ComponentFactory creation
 * reaches Awake through the awake system below, and Awake binds the fields and registers the
 * button with GObjectHelper. GetFromPool checks that entry to reuse a wrapper, and Dispose removes
 * it.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIBtn_GiveGiftRightChatAwakeSystem : AwakeSystem<FUIBtn_GiveGiftRightChat, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_GiveGiftRightChat self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIBtn_GiveGiftRightChat: FUI
	{
		public const string UIPackageName = "Chat";
		/// <summary>
		/// Only this resource name differs from the left-side wrapper; the package is the same.
		/// </summary>
		public const string UIResName = "Btn_GiveGiftRightChat";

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
		
		public static FUIBtn_GiveGiftRightChat CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_GiveGiftRightChat, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIBtn_GiveGiftRightChat> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_GiveGiftRightChat> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_GiveGiftRightChat>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_GiveGiftRightChat, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_GiveGiftRightChat Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_GiveGiftRightChat, FairyGUI.GObject>(go);
		}
		
		public static FUIBtn_GiveGiftRightChat GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIBtn_GiveGiftRightChat>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			// Marks the wrapper as obtained through the pool path, whether it was found or just
			// created.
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
			// The Id is used as the name only when none is set, so an existing name such as "gift"
			// is kept.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			this.self = (FairyGUI.GButton)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				this.state = com.GetController("state");
				this.money = (FairyGUI.GTextField)com.GetChild("money");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removes the button's entry while self still refers to it.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.state = null;
			this.money = null;

		}
	}
}
