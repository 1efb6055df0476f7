using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// A world chat message (or red packet) someone sent, the player's own included. It joins
	/// ChatHelper.PublicChatList once that list is loaded, and shows on the lobby's chat line.
	/// </summary>
	[MessageHandler]
	public class CHAT2C_ChatMessageHandler : AMHandler<CHAT2C_ChatMessage>
	{
		protected override ETTask Run(ETModel.Session session, CHAT2C_ChatMessage message)
		{
			// Until the list is loaded the message has nowhere to go: the list request fetches it.
			if (ChatHelper.PublicChatList == null)
			{
				return ETTask.CompletedTask;
			}
			M_ChatMessage_Public msg = message.ChatMessage;
			M_ChatUser_Info sender = msg.ChatMessage.ChatUserInfo;
			// Players on the blacklist are not heard, as in the list request.
			if (Friend_Helper.BlackPlayer_List != null && Friend_Helper.GetBalckListPlayerId().Contains(sender.Id))
			{
				return ETTask.CompletedTask;
			}

			FUIChatComponent chat = Game.Scene.GetComponent<FUIChatComponent>();
			chat?.AddMsg(msg);

			FUIMainChatCollectComponent mainChatCollect = Game.Scene.GetComponent<FUIMainChatCollectComponent>();
			if (msg.RedPacket != null)
			{
				mainChatCollect?.AddMsg(ChatLanguageId.HaveNewRedPacker, sender.Name, EChatTypeControl.worldChat, sender.Id);
				// Closing the chat takes the red packet dot away again.
				if (chat == null || !chat.isOpen)
				{
					Game.EventSystem.Run("RefrshRedPackerRedDot", true);
				}
			}
			else
			{
				mainChatCollect?.AddMsg(msg.ChatMessage, EChatTypeControl.worldChat);
			}
			return ETTask.CompletedTask;
		}
	}

	/// <summary>
	/// A private chat message, the player's own as the server passed it on or one to the player;
	/// it joins the conversation's record (saved on the device) and the friend or private tab. A
	/// message to the player is acknowledged, so the server does not hand it out again at login.
	/// </summary>
	[MessageHandler]
	public class CHAT2C_PrivateChatMessageHandler : AMHandler<CHAT2C_PrivateChatMessage>
	{
		protected override ETTask Run(ETModel.Session session, CHAT2C_PrivateChatMessage message)
		{
			// The conversations are loaded after login; until then the message waits on the server.
			if (ChatHelper.ChatRecords_Dic == null)
			{
				return ETTask.CompletedTask;
			}
			long playerId = message.AccountId;
			M_PrivateChatMessage msg = message.Message;
			M_ChatUser_Info sender = msg.Message.ChatMessage.ChatUserInfo;
			bool isFromMe = sender.Id == UserInfoComponent.Instance.UserInfo.NPlayerId;
			bool isFriend = Friend_Helper.Friend_List != null && Friend_Helper.IsFriend(playerId);

			ChatHelper.AddMsgPrivateChatRecordPrefsData(playerId, !isFromMe, ChatHelper.ConvertChatMessage(msg.Message, msg.GiveGift));
			ChatHelper.SavePrivateChatRecordPrefsData(playerId);
			List<long> players = isFriend ? ChatHelper.FriendChatPlayerId_List : ChatHelper.PrivateChatPlayerId_List;
			if (!players.Contains(playerId))
			{
				players.Insert(0, playerId);
				if (isFriend)
				{
					ChatHelper.SaveFriendChatPlayerIdPrefsData();
				}
				else
				{
					ChatHelper.SavePrivateChatPlayerIdPrefsData();
				}
			}

			Game.Scene.GetComponent<FUIChatComponent>()?.AddMsg(playerId, isFriend);

			if (!isFromMe)
			{
				ChatHelper.RequestPrivateChatAckAsync(new List<M_PrivateChatMessage_Ack>
				{
					new M_PrivateChatMessage_Ack { AccountId = sender.Id, TimeStamp = msg.Message.TimeStamp }
				});
				FUIMainChatCollectComponent mainChatCollect = Game.Scene.GetComponent<FUIMainChatCollectComponent>();
				EChatTypeControl type = isFriend ? EChatTypeControl.friendChat : EChatTypeControl.privateChat;
				if (msg.GiveGift != null)
				{
					mainChatCollect?.AddMsg(ChatLanguageId.HaveNewGiveGift, sender.Name, type, sender.Id);
				}
				else
				{
					mainChatCollect?.AddMsg(msg.Message.ChatMessage, type);
				}
				mainChatCollect?.RefreshRedDot();
			}
			return ETTask.CompletedTask;
		}
	}

	/// <summary>
	/// A chat message of the player's table: it joins ChatHelper.RoomChatList (made when a game
	/// room is entered) and the room tab, and the table's own chat bubbles show it.
	/// </summary>
	[MessageHandler]
	public class CHAT2C_TableChatMessageHandler : AMHandler<CHAT2C_TableChatMessage>
	{
		protected override ETTask Run(ETModel.Session session, CHAT2C_TableChatMessage message)
		{
			if (ChatHelper.RoomChatList == null)
			{
				return ETTask.CompletedTask;
			}
			ChatHelper.RoomChatList.Add(MessageHelper.Clone(message.Message));
			Game.Scene.GetComponent<FUIChatComponent>()?.AddMsg();
			Game.EventSystem.Run("AddTableChatMsg", message.Message.ChatMessage.Content, message.Message.ChatMessage.ChatUserInfo.Id);
			return ETTask.CompletedTask;
		}
	}
}
