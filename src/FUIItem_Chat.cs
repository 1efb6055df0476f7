/*
 * Wraps the Chat package's Item_Chat component: a "state" controller plus four nested wrappers for
 * left and right chat entries and left and right red-packet entries. Awake builds all four nested
 * wrappers at once, whatever the controller's state. It also registers this wrapper with
 * GObjectHelper, so GetFromPool can reuse it for the same GObject. Dispose disposes the four
 * nested wrappers and clears every field.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIItem_ChatAwakeSystem : AwakeSystem<FUIItem_Chat, FairyGUI.GObject> 
    {
        public override void Awake(FUIItem_Chat self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	public sealed class FUIItem_Chat : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "Item_Chat";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FUIItem_LeftChat Item_LeftChat;
		public FUIItem_RightChat Item_RightChat;
		public FUIItem_LeftRedPacker Item_LeftRedPacker;
		public FUIItem_RightRedPacker Item_RightRedPacker;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		
		public static FUIItem_Chat CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Chat, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The task is completed by FairyGUI's load callback with a new wrapper around the loaded
		/// object.
		/// </summary>
		public static ETTask<FUIItem_Chat> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Chat> tcs = new ETTaskCompletionSource<FUIItem_Chat>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Chat, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIItem_Chat Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_Chat, FairyGUI.GObject>(go);
		}
		
		/// <summary>
		/// Returns the wrapper already registered for go, or creates one, and flags it as pooled.
		/// </summary>
		public static FUIItem_Chat GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIItem_Chat>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		/// <summary>
		/// Nothing is bound for a null go. Each nested Create receives the child looked up by its
		/// exact name.
		/// </summary>
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if(string.IsNullOrWhiteSpace(Name)) Name=this.Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var goCom = go.asCom;
			if (goCom != null)
			{
				state = goCom.GetController("state");
				Item_LeftChat = FUIItem_LeftChat.Create(goCom.GetChild("Item_LeftChat"));
				Item_RightChat = FUIItem_RightChat.Create(goCom.GetChild("Item_RightChat"));
				Item_LeftRedPacker = FUIItem_LeftRedPacker.Create(goCom.GetChild("Item_LeftRedPacker"));
				Item_RightRedPacker = FUIItem_RightRedPacker.Create(goCom.GetChild("Item_RightRedPacker"));
			}
		}
		
		/// <summary>
		/// The nested wrappers are disposed in declaration order before their fields are cleared.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			state = null;
			Item_LeftChat.Dispose();
			Item_LeftChat = null;
			Item_RightChat.Dispose();
			Item_RightChat = null;
			Item_LeftRedPacker.Dispose();
			Item_LeftRedPacker = null;
			Item_RightRedPacker.Dispose();
			Item_RightRedPacker = null;
		}
	}
}
