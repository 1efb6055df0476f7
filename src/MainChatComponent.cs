using System.Collections.Generic;

namespace ETHotfix
{
	[ObjectSystem]
	public class MainChatComponentAwakeSystem : AwakeSystem<MainChatComponent, FUIChatComponent>
	{
		public override void Awake(MainChatComponent self, FUIChatComponent chat)
		{
			self.Awake(chat);
		}
	}

	/// <summary>
	/// The world chat tab of the chat window: its list shows ChatHelper.PublicChatList, one item a
	/// message, newest at the bottom.
	/// </summary>
	public class MainChatComponent : Component
	{
		private FUIChat fuiChat;

		public void Awake(FUIChatComponent chat)
		{
			fuiChat = this.GetParent<FUIChat>();
		}

		private static int Count => ChatHelper.PublicChatList?.Count ?? 0;

		public void RefreshChatList()
		{
			fuiChat.ChatList.numItems = Count;
			Bottom();
		}

		/// <summary>A red packet's state changed: the items are drawn again where they are.</summary>
		public void RefreshListByRedPacker()
		{
			fuiChat.ChatList.numItems = Count;
		}

		/// <summary>Scrolls to the newest message.</summary>
		public void Bottom()
		{
			if (fuiChat.ChatList.numItems > 0)
			{
				fuiChat.ChatList.ScrollToView(fuiChat.ChatList.numItems - 1);
			}
		}

		public void ClearRedDot()
		{
			fuiChat.Btn_world.RedDotControl.selectedIndex = 0;
		}

		/// <summary>A message arrived while the world tab is shown (it is already in PublicChatList).</summary>
		public void AddMsg(M_ChatMessage_Public msg)
		{
			RefreshChatList();
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			fuiChat = null;
		}
	}
}
