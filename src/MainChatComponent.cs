using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class MainChatComponentAwakeSystem : AwakeSystem<MainChatComponent, FUIChatComponent>
	{
		public override void Awake(MainChatComponent self, FUIChatComponent main)
		{
			self.Awake(main);
		}
	}

	/// <summary>
	/// The world chat tab: the virtual list of ChatHelper.PublicChatList and the bottom button,
	/// which shows while the list is scrolled up and tells of messages that came in meanwhile.
	/// </summary>
	public class MainChatComponent : Component
	{
		private FUIChat fuiChat;

		private FUIChatComponent Main;

		/// <summary>
		/// A message came in while the list was scrolled up and has not been seen yet.
		/// </summary>
		public bool isHaveNewMsg;

		public void Awake(FUIChatComponent main)
		{
			fuiChat = GetParent<FUIChat>();
			Main = main;
			fuiChat.ChatList.SetVirtual();
			fuiChat.ChatList.itemRenderer = RenderListItem;
			fuiChat.ChatList.scrollPane.onScroll.Add(OnScroll);
			fuiChat.Btn_Bottom.self.onClick.Add(OnClickBottomButton);
			isHaveNewMsg = false;
			fuiChat.Btn_Bottom.self.visible = false;
		}

		private int MsgCount => ChatHelper.PublicChatList == null ? 0 : ChatHelper.PublicChatList.Count;

		public void RefreshChatList()
		{
			fuiChat.ChatList.numItems = MsgCount;
			Bottom();
		}

		/// <summary>
		/// Scrolls to the newest message; the bottom button hides and the new-message state clears.
		/// </summary>
		public void Bottom()
		{
			fuiChat.ChatList.scrollPane.ScrollBottom();
			ClearRedDot();
		}

		public void ClearRedDot()
		{
			isHaveNewMsg = false;
			fuiChat.Btn_world.RedDotControl.selectedIndex = 0;
			fuiChat.Btn_Bottom.TextContentControl.selectedIndex = 0;
			fuiChat.Btn_Bottom.self.visible = !fuiChat.ChatList.scrollPane.isBottomMost;
		}

		/// <summary>
		/// The message is already in ChatHelper.PublicChatList. The list follows it when it is at
		/// the bottom or the message is the player's own; otherwise it stays where the player
		/// scrolled and the bottom button tells of the new message.
		/// </summary>
		public void AddMsg(M_ChatMessage_Public msg)
		{
			bool isAtBottom = fuiChat.ChatList.scrollPane.isBottomMost;
			fuiChat.ChatList.numItems = MsgCount;
			if (isAtBottom || msg.ChatMessage.ChatUserInfo.Id == UserInfoComponent.Instance.UserInfo.NPlayerId)
			{
				fuiChat.ChatList.scrollPane.ScrollBottom(true);
				ClearRedDot();
			}
			else
			{
				isHaveNewMsg = true;
				fuiChat.Btn_Bottom.self.visible = true;
				fuiChat.Btn_Bottom.TextContentControl.selectedIndex = 1;
			}
		}

		/// <summary>
		/// A red packet's state changed in ChatHelper.PublicChatList: redraw the rows in place.
		/// </summary>
		public void RefreshListByRedPacker()
		{
			fuiChat.ChatList.numItems = MsgCount;
			fuiChat.ChatList.RefreshVirtualList();
		}

		private void OnScroll()
		{
			if (fuiChat.ChatList.scrollPane.isBottomMost)
			{
				ClearRedDot();
			}
			else
			{
				fuiChat.Btn_Bottom.self.visible = true;
			}
		}

		private void OnClickBottomButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Bottom();
		}

		private void RenderListItem(int index, GObject obj)
		{
			ChatMessage_Public msg = ChatHelper.PublicChatList[index];
			// A message is the player's own when its sender is the player: it is drawn on the right.
			bool isFromMe = msg.chatMessage.ChatMessage.ChatUserInfo.Id == UserInfoComponent.Instance.UserInfo.NPlayerId;
			FUIItem_ChatComponent.GetFromPool(obj, this).SetData(msg, isFromMe, index, fuiChat.ChatList);
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			ItemPoolComponent<FUIItem_ChatComponent>.DisposePool();
		}
	}
}
