/*
 * Chat window with world, private, friend and room tabs. FUIChatComponent creates the FUIChat view
 * and its tab sub-components in Awake, and holds the selected ChatType. Incoming messages are
 * routed through AddMsg to the visible tab, or to red dots when that tab is not visible.
 * ChatInputComponent reads Main.ChatType to choose the byte limit and the send path for each
 * message. Shared data lives in static ChatHelper lists, which this window trims, reorders and
 * saves.
 */
using System.Collections.Generic;
using System.Text;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class ChatInputComponentAwakeSystem : AwakeSystem<ChatInputComponent,FUIChatComponent>
	{
		public override void Awake(ChatInputComponent self,FUIChatComponent main)
		{
			self.Awake(main);
		}
	}

	public class ChatInputComponent:Component
	{		
		/// <summary>
		/// This is reset on every send, to 140 bytes for world chat and 300 bytes otherwise.
		/// </summary>
		private int maxByteCount = 140;

		private FUIChat fuiChat;

		private FUIChatComponent Main;

		private CoroutineManager coroutineManager;
		
		public void Awake(FUIChatComponent main)
		{
			// FUIChatComponent.Awake adds this component to the FUIChat view, so that view is its
			// parent.
			fuiChat = GetParent<FUIChat>();
			Main = main;
			fuiChat.AddComponent<OutPutRedPackerComponent,FUIRedPackerSelect>(fuiChat.ChatInput.RedPacker);
			fuiChat.ChatInput.Btn_Send.onClick.Add(OnClickSend);
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			fuiChat.ChatInput.Btn_OpenEmoji.onClick.Add(OnClickOpenEmoji);
			Init();
			fuiChat.ChatInput.EmojiSelect.list.onClickItem.Add(OnClickEmoji);
			fuiChat.ChatInput.Btn_RedPacker.onClick.Add(OnClickRedPacker);
		}

		/// <summary>
		/// This toggles the emoji panel and closes the red-packet panel. OnClickRedPacker does the
		/// mirror image, so at most one of the two panels is open.
		/// </summary>
		private void OnClickOpenEmoji()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (fuiChat.ChatInput.EmojiSelectControl.selectedIndex == 0)
			{
				fuiChat.ChatInput.EmojiSelectControl.selectedIndex = 1;
			}
			else
			{
				fuiChat.ChatInput.EmojiSelectControl.selectedIndex = 0;
			}

			if (fuiChat.ChatInput.RedPackerControl.selectedIndex == 1)
			{
				fuiChat.ChatInput.RedPackerControl.selectedIndex = 0;
			}
			
		}
		
		//发送消息
		private void OnClickSend()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			string input = fuiChat.ChatInput.InputBox.text;
			if(Main.ChatType == EChatTypeControl.worldChat)
			{
				maxByteCount = 140;
			}
			else
			{
				maxByteCount = 300;
			}
			if (string.IsNullOrWhiteSpace(input))
			{
				FUITipComponent.Instance.ShowView(ChatLanguageId.SendIsNull);
				return;
			}
			if (PersonalDetailsHelper.IsHaveMaskWord(input))
			{
				FUITipComponent.Instance.ShowView(ChatLanguageId.SendIsHaveMaskWord);
				return;
			}
			// Newlines are removed before counting bytes with Encoding.Default, so multibyte
			// characters count as more than one byte each. With UTF-8, 50 CJK characters are 150
			// bytes, which is over the world limit of 140 but under 300.
			int length = Encoding.Default.GetByteCount(input.Replace("\n", ""));
			if (length > maxByteCount)
			{
				FUITipComponent.Instance.ShowView(ChatLanguageId.ByteLimit(maxByteCount));
				return;
			}
			if(Main.ChatType == EChatTypeControl.worldChat)
			{
				// In world chat, a player with VIP level 0 and BindState 0 gets the bind-award
				// window instead of sending. The cd animation still plays.
				if (VIPHelper.GetVipLv() == 0 && UserInfoComponent.Instance.BindState == 0)
				{
					Game.EventSystem.Run("ShowView_BindAward");
				}
				else
				{
					ChatHelper.RequestSendMsgAsync(input).Coroutine();
				}
				fuiChat.ChatInput.cd.Play();
			}
			else if(Main.ChatType == EChatTypeControl.privateChat)
			{
				// Private and friend messages go through their sub-components, with no cd
				// animation.
				Main.privateChatComponent.SendMsg(input);
			}
			else  if(Main.ChatType == EChatTypeControl.friendChat)
			{
				Main.friendChatComponent.SendMsg(input);
			}
			else
			{
				// Any other type is treated as room chat and sent to the current table from
				// RoomTableComponent.
				ChatHelper.RequestSendTableChat(Game.Scene.GetComponent<RoomTableComponent>().TableId,input);
				fuiChat.ChatInput.cd.Play();
			}
			// The input is cleared only on paths that passed validation. A rejected message keeps
			// its text.
			fuiChat.ChatInput.InputBox.text = "";
		}

		public void OnClickEmoji(EventContext context)
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			GButton gButton = (GButton) context.data;
			// The emoji button's text is wrapped as "[:text]" and replaces the current selection
			// in the input box.
			fuiChat.ChatInput.InputBox.ReplaceSelection("[:" + gButton.text + "]");
		}

		public void OnClickRedPacker()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (fuiChat.ChatInput.RedPackerControl.selectedIndex == 0)
			{
				fuiChat.ChatInput.RedPackerControl.selectedIndex = 1;

			}
			else
			{
				fuiChat.ChatInput.RedPackerControl.selectedIndex = 0;
			}

			if (fuiChat.ChatInput.EmojiSelectControl.selectedIndex == 1)
			{
				fuiChat.ChatInput.EmojiSelectControl.selectedIndex = 0;
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Coroutines on the added CoroutineManager are stopped after the base dispose.
			coroutineManager.StopAllCoroutines();
		}
		
		public void Init()
		{
			fuiChat.ChatInput.InputBox.text = "";
		}
	}
	
	[ObjectSystem]
	public class FUIChatComponentAwakeSystem : AwakeSystem<FUIChatComponent>
	{
		public override void Awake(FUIChatComponent self)
		{
			self.Awake();
		}
	}

	public class FUIChatComponent : WindowComponent
	{
		private FUIChat fuiChat;

		//记录该次打开
		private bool isShowRoom;

		public MainChatComponent mainChatComponent { get; private set; }
		
		public EChatTypeControl ChatType { get; set; }

		public PrivateChatComponent privateChatComponent { get; private set; }

		public RoomChatComponent roomChatComponent { get; private set; }

		public FriendChatComponent friendChatComponent { get; private set; }
		
		/// <summary>
		/// This is true when the room has the unread flag and its bubble is not open.
		/// </summary>
		public bool IsHaveRoomRedDot => roomChatComponent.isHaveNoRedMsg && !roomChatComponent.isOpenRoomBubble;
		
		public bool isOpen => Window.IsShowing;
		
		public void Awake()
		{
			CreateView();
			fuiChat.AddComponent<ChatInputComponent,FUIChatComponent>(this);
			mainChatComponent = fuiChat.AddComponent<MainChatComponent,FUIChatComponent>(this);
			privateChatComponent = fuiChat.AddComponent<PrivateChatComponent>();
			roomChatComponent = fuiChat.AddComponent<RoomChatComponent>();
			friendChatComponent = fuiChat.AddComponent<FriendChatComponent>();
			fuiChat.closeButton.onClick.Add(OnClickCloseButton);
			fuiChat.Btn_world.self.onClick.Add(OnClickWordChatButton);
			fuiChat.Btn_Private.self.onClick.Add(OnClickPrivateChatButton);
			fuiChat.Btn_Room.self.onClick.Add(OnClickRoomChatButton);
			fuiChat.Btn_Friend.self.onClick.Add(OnClickFriendChatButton);
			ChatType = EChatTypeControl.worldChat;
		}

		private enum EMainChatState
		{
			close,              //尚未打开或标语消失
			open,               //已打开
		}
		
		/// <summary>
		/// Nothing happens while the window is hidden. The world and room tabs hide the side
		/// background and both empty hints. The private and friend tabs show the background when
		/// their id list has entries, and the empty hint when it is empty.
		/// </summary>
		public void SetNoMsgAndBgState()
		{
			if (!Window.IsShowing)
			{
				return;
			}

			switch (ChatType)
			{
				case EChatTypeControl.worldChat:
				case EChatTypeControl.roomChat:
					fuiChat.left_bg.visible = false;
					fuiChat.No_PrivateMsg.Visible = false;
					fuiChat.No_FriendMsg.Visible = false;
					break;
				case EChatTypeControl.privateChat:
					fuiChat.left_bg.visible = ChatHelper.PrivateChatPlayerId_List.Count > 0;
					fuiChat.No_PrivateMsg.Visible = ChatHelper.PrivateChatPlayerId_List.Count <= 0;
					fuiChat.No_FriendMsg.Visible = false;
					break;
				case EChatTypeControl.friendChat:
					fuiChat.left_bg.visible = ChatHelper.FriendChatPlayerId_List.Count > 0;
					fuiChat.No_FriendMsg.Visible = ChatHelper.FriendChatPlayerId_List.Count <= 0;
					fuiChat.No_PrivateMsg.Visible = false;
					break;
			}
		}
		
		public override void Show()
		{
			// A call while the window is already open does nothing, so the tab is neither reset
			// nor refreshed.
			if (!Window.IsShowing)
			{
				mainChatComponent.Bottom();
				//若上一次是在房间且关闭了房间加载房间标签，那么下次打开时候自动切换为世界聊天
				if (!isShowRoom && ChatType == EChatTypeControl.roomChat)
				{
					// Without a room, a stored room tab falls back to world chat.
					ChatType = EChatTypeControl.worldChat;
				}
				
				// The enum value is used as the controller page index, so the two orders must
				// match, as in SetSelectChat.
				fuiChat.ChatType.selectedIndex = (int)ChatType;
				base.Show();
				OpenInit(ChatType);
				SetNoMsgAndBgState();
			}
		}

		public void RefreshList(M_Role_Base_Info info)
		{
			if (ChatHelper.PrivateChatPlayerId_List != null)
			{
				// Each sub-component is told whether its tab is currently visible.
				privateChatComponent.RefreshList(info,Window.IsShowing && ChatType == EChatTypeControl.privateChat);
			}

			if (ChatHelper.FriendChatPlayerId_List != null)
			{
				friendChatComponent.RefreshList(info, Window.IsShowing && ChatType == EChatTypeControl.friendChat);
			}
		}

		/// <summary>
		/// The chosen tab refreshes. The private and friend tabs, when not chosen, update only
		/// their title red dot.
		/// </summary>
		private void OpenInit(EChatTypeControl eChatType)
		{
			if (eChatType == EChatTypeControl.worldChat)
			{
				mainChatComponent.RefreshChatList();
				mainChatComponent.ClearRedDot();
			}

			if (eChatType == EChatTypeControl.roomChat)
			{
				roomChatComponent.OpenRoomChat();
			}

			if (eChatType == EChatTypeControl.privateChat)
			{
				privateChatComponent.RefreshPlayerList();
			}
			else
			{
				privateChatComponent.SetRedDotForTitle();
			}

			if (eChatType == EChatTypeControl.friendChat)
			{
				friendChatComponent.RefreshPlayerList();
			}
			else
			{
				friendChatComponent.SetRedDotForTitle();
			}
		}

		public void OnClickCloseButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Hide();
			//刷新收藏小红点
			Game.EventSystem.Run("RefreshChatColletRedDot");
			//通知外部红包是否有更新,关闭红包发送界面后,如果有红包未发送提示
			Game.EventSystem.Run("RefrshRedPackerRedDot",false);
			
			// The outer red dot is lit when ChatHelper reports unread chat or the room has one.
			Game.EventSystem.Run("RefrshChatRedDot", ChatHelper.GetRedDotState() ||IsHaveRoomRedDot);
			ClearData();
		}

		private void ClearData()
		{
			// Oldest messages are dropped from the front down to MaxChatMsgCount. For example, 130
			// messages with a max of 100 remove the first 30.
			if (ChatHelper.PublicChatList != null &&
			    ChatHelper.PublicChatList.Count > ChatHelper.MaxChatMsgCount)
			{
				ChatHelper.PublicChatList.RemoveRange(0,ChatHelper.PublicChatList.Count - ChatHelper.MaxChatMsgCount);
			}
		}
		
		
		
		//点击世界聊天
		public void OnClickWordChatButton()
		{
			// The world list refreshes and its red dot clears each time this tab is clicked.
			MusicSoundComponent.Instance.PlayButtonClickSound();
			mainChatComponent.RefreshChatList();
			ChatType = EChatTypeControl.worldChat;
			mainChatComponent.ClearRedDot();
			SetNoMsgAndBgState();
		}

		public void OnClickPrivateChatButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			ChatType = EChatTypeControl.privateChat;
			privateChatComponent.RefreshPlayerList();
			SetNoMsgAndBgState();
		}

		public void OnClickRoomChatButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			ChatType = EChatTypeControl.roomChat;
			roomChatComponent.OpenRoomChat();
			SetNoMsgAndBgState();
		}

		public void OnClickFriendChatButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			ChatType = EChatTypeControl.friendChat;
			friendChatComponent.RefreshPlayerList();
			SetNoMsgAndBgState();
		}

		public void JumpView(M_Role_Base_Info info)
		{
			// A friend goes to the friend tab and anyone else to the private tab. The tab
			// controller is set directly.
			if (Friend_Helper.IsFriend(info.Id))
			{
				//好友聊天
				SetSelectChat(EChatTypeControl.friendChat);
				friendChatComponent.AddChat(info);
			}
			else
			{
				//私聊界面
				SetSelectChat(EChatTypeControl.privateChat);
				privateChatComponent.AddChat(info);
			}
			// base.Show is used here, so this class's Show, with its Bottom call and OpenInit, is
			// not run.
			if (!Window.IsShowing)
			{
				base.Show();
			}
			SetNoMsgAndBgState();
		}

		private void SetSelectChat(EChatTypeControl type)
		{
			ChatType = type;
			fuiChat.ChatType.selectedIndex = (int)ChatType;
		}

		//是否开启房间聊天
		public void Init(bool isShowRoom = false)
		{
			// This flag decides whether Show may keep the room tab. RoomState becomes page 2 with
			// a room and page 0 without one.
			this.isShowRoom = isShowRoom;
			fuiChat.RoomState.selectedIndex = isShowRoom ? 2 : 0;
			RefreshGameRoomDot();
		}

		public void RefreshGameRoomDot()
		{
			Game.EventSystem.Run("RefrshChatRedDot", ChatHelper.GetRedDotState() ||IsHaveRoomRedDot);
		}
		public void Reload()
		{
			// History is requested only while the list is still null, that is, not yet loaded.
			if (ChatHelper.PublicChatList == null)
			{
				ChatHelper.RequestChatMsgListAsync().Coroutine();
			
			}
		}

		private void CreateView()
		{
			FUIComponent uiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiChat = FUIChat.CreateInstance();
			fuiChat.Name = "Chat";
			fuiChat.MakeFullScreenAndCenter();
			IsAnim = true;
			Window = fuiChat.AddComponent<FUIWindowComponent>();
			uiComponent.Add(fuiChat);
		}
		
		//新增一条世界聊天记录
		public void AddMsg(M_ChatMessage_Public msg)
		{
			// Until the history request has filled the list there is nowhere to store the message.
			if (ChatHelper.PublicChatList == null)
			{
				// The list is trimmed here only while the window is closed. While it is open the
				// list may grow, and ClearData trims it on close.
				return;
			}
			//没有打开聊天室的情况下，只保留最大条数的数据
			if (!isOpen &&
			    ChatHelper.PublicChatList.Count >= ChatHelper.MaxChatMsgCount)
			{
				ChatHelper.PublicChatList.RemoveAt(0);
			}

			// A clone is stored with its red packet marked NoGet. The live view is updated only
			// when the world tab is visible.
			ChatHelper.PublicChatList.Add(new ChatMessage_Public()
				{chatMessage = MessageHelper.Clone(msg), RedPackerState = ERedPackerState.NoGet});
			if (isOpen && ChatType == EChatTypeControl.worldChat)
			{
				mainChatComponent.AddMsg(msg);
			}
		}

		public void OpenGiveGift(long playerId)
		{
			// The friend list is checked first. An id in neither list does nothing.
			if (ChatHelper.FriendChatPlayerId_List.Contains(playerId))
			{
				friendChatComponent.OptGiveGiftRefreshView(playerId);
			}
			else
			{
				if (ChatHelper.PrivateChatPlayerId_List.Contains(playerId))
				{
					privateChatComponent.OptGiveGiftRefreshView(playerId);
				}
			}
		}

		//新增一条房间聊天记录
		public void AddMsg()
		{
			// A room message refreshes the list when the room tab is visible and only sets the red
			// dot otherwise.
			if (isOpen && ChatType == EChatTypeControl.roomChat)
			{
				roomChatComponent.RefreshList(true);
			}
			else
			{
				roomChatComponent.RefreshRedDot(true);
			}
		}
		

		//新增个人聊天记录
		public void AddMsg(long playerId,bool isFirend)
		{
			// When the window is open, the message goes to its tab if that tab is selected, or to
			// the tab title's red dot otherwise.
			if (isOpen)
			{
				if (isFirend)
				{
					if (ChatType == EChatTypeControl.friendChat)
					{
						friendChatComponent.AddMsg(playerId);
					}
					else
					{
						friendChatComponent.SetRedDotForTitle();
					}
				}
				else
				{
					if (ChatType == EChatTypeControl.privateChat)
					{
						privateChatComponent.AddMsg(playerId);
					}
					else
					{
						privateChatComponent.SetRedDotForTitle();
					}
				}
			}

			if (!isOpen)
			{
				Game.EventSystem.Run("RefreshChatColletRedDot");
			}

			// The outer red dot and the background state are refreshed on every call, whether the
			// window is open or closed.
			Game.EventSystem.Run("RefrshChatRedDot",ChatHelper.GetRedDotState() ||IsHaveRoomRedDot);
			SetNoMsgAndBgState();
		}

		//新增好友
		public void AddFriend(M_Role_Base_Info info)
		{
			//处理列表

			if (ChatHelper.PrivateChatPlayerId_List.Contains(info.Id))
			{
				// A new friend leaves the private list, which is then saved.
				ChatHelper.PrivateChatPlayerId_List.Remove(info.Id);
				ChatHelper.SavePrivateChatPlayerIdPrefsData();
				if (isOpen && ChatType == EChatTypeControl.privateChat)
				{
					privateChatComponent.RefreshPlayerList();
				}
			}
			//处理好友资料
			ChatHelper.FriendChatRole_Dic[info.Id] = info;
			
			//处理好友聊天列表
			
			if (ChatHelper.FriendChatPlayerId_List.Contains(info.Id))
			{
				ChatHelper.FriendChatPlayerId_List.Remove(info.Id);
			}
			
			// Removing before inserting at index 0 keeps ids unique and puts the newest friend
			// first.
			ChatHelper.FriendChatPlayerId_List.Insert(0,info.Id);
			ChatHelper.SaveFriendChatPlayerIdPrefsData();

			if (isOpen && ChatType== EChatTypeControl.friendChat)
			{
				friendChatComponent.RefreshPlayerList();
			}
			SetNoMsgAndBgState();
		}

		public void DeleteFriend(M_Role_Base_Info info)
		{
			ChatHelper.FriendChatRole_Dic.Remove(info.Id);
			ChatHelper.FriendChatPlayerId_List.Remove(info.Id);
			ChatHelper.ChatRecords_Dic.Remove(info.Id);
			// The friend's role, list entry and chat records are removed, and the private-list
			// prefs delete is called for this id before the friend list is saved.
			ChatHelper.DeletePrivateChatPlayerIdPrefsData(info.Id);
			ChatHelper.SaveFriendChatPlayerIdPrefsData();
			if (isOpen && ChatType == EChatTypeControl.friendChat)
			{
				friendChatComponent.RefreshPlayerList();
			}
			SetNoMsgAndBgState();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// The view is removed before the base dispose.
			RemoveView();
			base.Dispose();
		}
	}
}
