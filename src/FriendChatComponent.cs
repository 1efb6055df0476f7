using System.Collections.Generic;
using ETModel;
using System;

namespace ETHotfix
{
	[ObjectSystem]
	public class FriendChatComponentAwakeSystem : AwakeSystem<FriendChatComponent>
	{
		public override void Awake(FriendChatComponent self)
		{
			self.Awake();
		}
	}

	public class FriendChatComponent : Component
	{
		private FUIChat fuiChat;
		public ChatInputComponent chatIputComponent;
		public FriendChatInfoComponent FriendChatInfoComponent;
		private List<PrivateChatMessage_TimeStamp> chatMsgs;
		public bool IsInCurrentPage => Game.Scene.GetComponent<FUIChatComponent>().isOpen
		                               && Game.Scene.GetComponent<FUIChatComponent>().ChatType ==
		                               EChatTypeControl.friendChat;

		private string SelectedObject = null;
		public M_Role_Base_Info selectPlayerInfo;
		private bool isAddMsg = false;

		public void Awake()
		{
			fuiChat = GetParent<FUIChat>();
			chatIputComponent = fuiChat.GetComponent<ChatInputComponent>();
			FriendChatInfoComponent = fuiChat.AddComponent<FriendChatInfoComponent>();
			chatMsgs = new List<PrivateChatMessage_TimeStamp>();
			fuiChat.Friend_PlayerList.SetVirtual();
			fuiChat.FriendChatList.SetVirtual();
			fuiChat.Friend_PlayerList.itemRenderer = RenderPlayerList;
			fuiChat.FriendChatList.itemRenderer = RenderChatRecord;
			fuiChat.Friend_PlayerList.onClickItem.Add((context) =>
			{
				if (SelectedObject != ((FairyGUI.GButton) context.data).name)
				{
					MusicSoundComponent.Instance.PlayButtonClickSound();
					(context.data as FairyGUI.GObject).DispatchEvent("onChanged");
					SelectedObject = ((FairyGUI.GButton) context.data).name;
				}
			});
         
		}

		//设置页面的聊天对象
		public void InitChatPlayerInfo()
		{
			if (selectPlayerInfo == null)
			{
				if (ChatHelper.FriendChatPlayerId_List.Count > 0)
				{
					SetChatPlayerInfo(ChatHelper.FriendChatRole_Dic[ChatHelper.FriendChatPlayerId_List[0]]);
					fuiChat.Friend_PlayerList.ScrollToView(0);
					fuiChat.Friend_PlayerList.selectedIndex = 0;
					int index = fuiChat.Friend_PlayerList.ItemIndexToChildIndex(0);
					SelectedObject = fuiChat.Friend_PlayerList.GetChildAt(index).name;
				}
				else
				{
					ClearSelect();
				}
			}
			else
			{
				int index = 0;
				if (ChatHelper.FriendChatPlayerId_List.Count > 0)
				{
					for (int i = 0; i < ChatHelper.FriendChatPlayerId_List.Count; i++)
					{
						if (selectPlayerInfo.Id == ChatHelper.FriendChatPlayerId_List[i])
						{
							index = i;
							break;
						}
					}

					SetChatPlayerInfo(ChatHelper.FriendChatRole_Dic[ChatHelper.FriendChatPlayerId_List[index]]);
					fuiChat.Friend_PlayerList.ScrollToView(index);
					fuiChat.Friend_PlayerList.selectedIndex = index;
					var childIndex = fuiChat.Friend_PlayerList.ItemIndexToChildIndex(index);
					SelectedObject = fuiChat.Friend_PlayerList.GetChildAt(childIndex).name;
				}
				else
				{
					ClearSelect();
				}
			}
		}

		public void OptGiveGiftRefreshView(long playerId)
		{
			if (selectPlayerInfo != null && selectPlayerInfo.Id == playerId)
			{
				if (IsInCurrentPage)
				{
					DeletePlayerRedDot(playerId);
				}
			}

			RefreshPlayerList();
		}

		public void SendMsg(string msg)
		{
			if (selectPlayerInfo != null)
				ChatHelper.RequestSendPrivateChat(selectPlayerInfo.Id, msg);
		}

		public void SetChatPlayerInfo(M_Role_Base_Info info)
		{
			selectPlayerInfo = info;
			ChatHelper.InitPlayerChatRecordPrefasData(info.Id);
			if (IsInCurrentPage)
			{
				DeletePlayerRedDot(selectPlayerInfo.Id);
				fuiChat.Friend_PlayerList.numItems = ChatHelper.FriendChatPlayerId_List.Count;
				SetRedDotForTitle();
			}

			RefreshChatRecord(selectPlayerInfo);
		}

		public void SetRedDotForTitle()
		{
			var isShowRedDot = false;
			foreach (var playId in ChatHelper.ChatRecords_Dic.Keys)
			{
				if (ChatHelper.ChatRecords_Dic[playId].IsHaveNoRead && ChatHelper.FriendChatPlayerId_List.Contains(playId))
				{
					isShowRedDot = true;
					break;
				}
			}

			fuiChat.Btn_Friend.RedDotControl.selectedIndex = isShowRedDot ? 1 : 0;
		}

		public void RefreshList(M_Role_Base_Info info, bool isRefresh)
		{
			if (ChatHelper.FriendChatPlayerId_List.Contains(info.Id))
			{
				if (ChatHelper.FriendChatRole_Dic.ContainsKey(info.Id) && ChatHelper.FriendChatRole_Dic[info.Id].PlayerState != info.PlayerState)
				{
					ChatHelper.FriendChatRole_Dic[info.Id].PlayerState = info.PlayerState;
					if (isRefresh)
					{
						fuiChat.Friend_PlayerList.RefreshVirtualList();
					}
				}
			}
		}


		public void RefreshPlayerList()
		{
			fuiChat.Friend_PlayerList.numItems = ChatHelper.FriendChatPlayerId_List.Count;
			InitChatPlayerInfo();
		}

		private void RenderPlayerList(int index, FairyGUI.GObject obj)
		{
			FUIItem_FriendChatPlayerComponent item = FUIItem_FriendChatPlayerComponent.GetFromPool(obj, this);
			var playerId = ChatHelper.FriendChatPlayerId_List[index];
			item.SetPlayerInfo(ChatHelper.FriendChatRole_Dic[playerId], index, fuiChat.Friend_PlayerList);
		}

		public void RefreshChatRecord(M_Role_Base_Info info)
		{
			FriendChatInfoComponent.SetData(info);
			RefreshChatView(info.Id);
		}

		public void RenderChatRecord(int index, FairyGUI.GObject obj)
		{
			FUIItem_PrivateChatComponent chat = FUIItem_PrivateChatComponent.GetFromPool(obj, this);
			bool isSelf = chatMsgs[index].ChatMessage.ChatUserInfo.Id == UserInfoComponent.Instance.UserInfo.NPlayerId;
			chat.SetData(chatMsgs[index], isSelf,index, fuiChat.FriendChatList);
		}

		public void DeletePrivateChat(M_Role_Base_Info info)
		{
			ChatHelper.ChatRecords_Dic[info.Id].IsHaveNoRead = false;
			ChatHelper.ChatRecords_Dic[info.Id].Msgs.Clear();

			ChatHelper.SavePrivateChatRecordPrefsData(info.Id);
			RefreshChatView(info.Id);
		}


		public void AddChat(M_Role_Base_Info info)
		{
			ChatHelper.InitPlayerChatRecordPrefasData(info.Id);
			ChatHelper.FriendChatPlayerId_List.Remove(info.Id);
			ChatHelper.FriendChatPlayerId_List.Insert(0, info.Id);
			DeletePlayerRedDot(info.Id);
			selectPlayerInfo = info;
			RefreshPlayerList();
			ChatHelper.SaveFriendChatPlayerIdPrefsData();
		}

		public void AddMsg(long playerId)
		{
			isAddMsg = true;
			if (selectPlayerInfo != null && selectPlayerInfo.Id == playerId)
			{
				if (IsInCurrentPage)
				{
					DeletePlayerRedDot(playerId);
				}
			}

			RefreshPlayerList();
		}


		private void RefreshChatView(long playerId)
		{
			chatMsgs = ChatHelper.ChatRecords_Dic[playerId].Msgs;
			fuiChat.FriendChatList.numItems = chatMsgs.Count;
			if (IsInCurrentPage && selectPlayerInfo.Id == playerId && isAddMsg)
			{
				fuiChat.FriendChatList.scrollPane.ScrollBottom(true);
				isAddMsg = false;
			}
			else
			{
				fuiChat.FriendChatList.scrollPane.ScrollBottom();
			}
		}

		public void ClearChatView()
		{
			chatMsgs = new List<PrivateChatMessage_TimeStamp>();
			fuiChat.FriendChatList.numItems = chatMsgs.Count;
			fuiChat.FriendChatList.scrollPane.ScrollBottom();
		}

		private void ClearSelect()
		{
			FriendChatInfoComponent.HideSelf();
			ClearChatView();
			selectPlayerInfo = null;
			SelectedObject = null;
		}

		public void DeletePlayerRedDot(long playerId)
		{
			ChatHelper.ChatRecords_Dic[playerId].IsHaveNoRead = false;
			ChatHelper.SavePrivateChatRecordPrefsData(playerId);
		}
		

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			ItemPoolComponent<FUIItem_FriendChatPlayerComponent>.DisposePool();
			ItemPoolComponent<FUIItem_PrivateChatComponent>.DisposePool();
			base.Dispose();
		}
	}
}
