/*
 * Wraps the Chat package's main "Chat" component. Awake looks up three controllers and several
 * lists, buttons and an image. It also builds nested FUI wrappers for the four chat-type tabs, the
 * bottom button, the private and friend player-info panels, the two empty-message fills and the
 * input bar. Plain FairyGUI children are stored only as references, while each nested component
 * gets its own wrapper entity through its type's Create. Dispose disposes every nested wrapper and
 * clears every field, so the nested wrappers' lifetimes end with this one.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIChatAwakeSystem : AwakeSystem<FUIChat, FairyGUI.GObject> 
    {
        public override void Awake(FUIChat self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	public sealed class FUIChat : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "Chat";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.Controller ChatType;
		public FairyGUI.Controller RoomState;
		public FairyGUI.GImage left_bg;
		/// <summary>
		/// The four tab fields share one wrapper type; each is bound to a differently named child
		/// in Awake.
		/// </summary>
		public FUIBtn_ChatType_1 Btn_world;
		public FUIBtn_ChatType_1 Btn_Private;
		public FUIBtn_ChatType_1 Btn_Friend;
		public FUIBtn_ChatType_1 Btn_Room;
		public FairyGUI.GList ChatList;
		public FairyGUI.GList ChatRoomList;
		public FairyGUI.GButton Btn_Bubble;
		public FUIBtn_Bottom Btn_Bottom;
		public FairyGUI.GList PrivateChatList;
		public FUIPrivateChat_PlayerInfo Private_PlayerInfo;
		public FairyGUI.GList Private_PlayerList;
		public FUIFriendChat_PlayerInfo Friend_PlayerInfo;
		public FairyGUI.GList FriendChatList;
		public FairyGUI.GList Friend_PlayerList;
		public FUIWinodwFill No_PrivateMsg;
		public FUIWinodwFill No_FriendMsg;
		public FUIChatInput ChatInput;
		public FairyGUI.GButton closeButton;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		
		public static FUIChat CreateInstance()
		{
			return ComponentFactory.Create<FUIChat, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The returned task completes when FairyGUI's load callback runs, with a new FUIChat
		/// wrapped around the loaded object.
		/// </summary>
		public static ETTask<FUIChat> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIChat> tcs = new ETTaskCompletionSource<FUIChat>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIChat, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIChat Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIChat, FairyGUI.GObject>(go);
		}
		
		/// <summary>
		/// Reuses the wrapper registered for go through GObjectHelper, or creates one, and marks it
		/// as pooled either way.
		/// </summary>
		public static FUIChat GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIChat>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		/// <summary>
		/// Children and controllers are found by name, so a name missing from the package leaves
		/// the matching direct field null. Nested wrappers are created here at once, all of them,
		/// not on first use. Nothing is bound when go is null or is not a component.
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
				ChatType = goCom.GetController("ChatType");
				RoomState = goCom.GetController("RoomState");
				left_bg = (FairyGUI.GImage)goCom.GetChild("left_bg");
				Btn_world = FUIBtn_ChatType_1.Create(goCom.GetChild("Btn_world"));
				Btn_Private = FUIBtn_ChatType_1.Create(goCom.GetChild("Btn_Private"));
				Btn_Friend = FUIBtn_ChatType_1.Create(goCom.GetChild("Btn_Friend"));
				Btn_Room = FUIBtn_ChatType_1.Create(goCom.GetChild("Btn_Room"));
				ChatList = (FairyGUI.GList)goCom.GetChild("ChatList");
				ChatRoomList = (FairyGUI.GList)goCom.GetChild("ChatRoomList");
				Btn_Bubble = (FairyGUI.GButton)goCom.GetChild("Btn_Bubble");
				Btn_Bottom = FUIBtn_Bottom.Create(goCom.GetChild("Btn_Bottom"));
				PrivateChatList = (FairyGUI.GList)goCom.GetChild("PrivateChatList");
				Private_PlayerInfo = FUIPrivateChat_PlayerInfo.Create(goCom.GetChild("Private_PlayerInfo"));
				Private_PlayerList = (FairyGUI.GList)goCom.GetChild("Private_PlayerList");
				Friend_PlayerInfo = FUIFriendChat_PlayerInfo.Create(goCom.GetChild("Friend_PlayerInfo"));
				FriendChatList = (FairyGUI.GList)goCom.GetChild("FriendChatList");
				Friend_PlayerList = (FairyGUI.GList)goCom.GetChild("Friend_PlayerList");
				No_PrivateMsg = FUIWinodwFill.Create(goCom.GetChild("No_PrivateMsg"));
				No_FriendMsg = FUIWinodwFill.Create(goCom.GetChild("No_FriendMsg"));
				ChatInput = FUIChatInput.Create(goCom.GetChild("ChatInput"));
				closeButton = (FairyGUI.GButton)goCom.GetChild("closeButton");
			}
		}
		
		/// <summary>
		/// The guard makes a second call return at once. Nested wrappers are disposed before their
		/// fields are cleared. Controllers, lists, the image and plain buttons are only
		/// dereferenced here and are not disposed.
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
			ChatType = null;
			RoomState = null;
			left_bg = null;
			Btn_world.Dispose();
			Btn_world = null;
			Btn_Private.Dispose();
			Btn_Private = null;
			Btn_Friend.Dispose();
			Btn_Friend = null;
			Btn_Room.Dispose();
			Btn_Room = null;
			ChatList = null;
			ChatRoomList = null;
			Btn_Bubble = null;
			Btn_Bottom.Dispose();
			Btn_Bottom = null;
			PrivateChatList = null;
			Private_PlayerInfo.Dispose();
			Private_PlayerInfo = null;
			Private_PlayerList = null;
			Friend_PlayerInfo.Dispose();
			Friend_PlayerInfo = null;
			FriendChatList = null;
			Friend_PlayerList = null;
			No_PrivateMsg.Dispose();
			No_PrivateMsg = null;
			No_FriendMsg.Dispose();
			No_FriendMsg = null;
			ChatInput.Dispose();
			ChatInput = null;
			closeButton = null;
		}
	}
}
