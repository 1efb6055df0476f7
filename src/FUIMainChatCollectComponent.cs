using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using ETModel;
using FairyGUI;


namespace ETHotfix
{
	//开局新消息
    [ObjectSystem]
    public class ChatCollectComponentAwakeSystem:AwakeSystem<FUIMainChatCollectComponent>
    {
        public override void Awake(FUIMainChatCollectComponent self)
        {
            self.Awake();
        }
    }

	public class FUIMainChatCollectComponent : Component
    {
	    private FUIMainChatCollect fuiChatCollect;
	    private FUIItem_CollectChatComponent Item_Msg = null;
	    private Vector2 cachLobbyXy;
	    private Vector2 cachRoomXy;
	    private bool isCachLooy;

        public void Awake()
        {
            CreateView();
            fuiChatCollect.self.sortingOrder = 1;
            Item_Msg = FUIItem_CollectChatComponent.GetFromPool(fuiChatCollect.ChatCollect.Item_1.self, this);
            fuiChatCollect.self.onClick.Add(OnClickButton);
            isCachLooy = false;
            Init();
       
        }

	    private void CreateView()
	    {
	        var comp = Game.Scene.GetComponent<FUIComponent>();
	        fuiChatCollect = FUIMainChatCollect.CreateInstance();
	        fuiChatCollect.Name = "MainChatCollect";
	        fuiChatCollect.MakeFullScreen();
	        comp.Add(fuiChatCollect,true);
	    }


        private void Init()
        {
	        RequestChatInfo();
        }
        public void Reload()
		{
			RequestChatInfo();
		}


		private void RequestChatInfo()
		{
			if (ChatHelper.PublicChatList == null)
			{
				ChatHelper.RequestChatMsgListAsync().Coroutine();
			}
			else if(ChatHelper.PublicChatList.Count > 0)
			{
				try
				{
					var per = ChatHelper.PublicChatList[ChatHelper.PublicChatList.Count - 1];
					var chat = per.chatMessage;
					if (chat.RedPacket != null)
					{
						AddMsg(ChatLanguageId.HaveNewRedPacker, chat.ChatMessage.ChatUserInfo.Name,
							EChatTypeControl.worldChat,chat.ChatMessage.ChatUserInfo.Id);
					}
					else
					{
						AddMsg(chat.ChatMessage, EChatTypeControl.worldChat);
					}
				}
				catch (Exception e)
				{
					Log.Debug(e.ToString());
				}
			}
		}

		//聊天
		public void OnClickButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIChatComponent>()?.Show();
		}

		//设置坐标
		public void SetPos(string page)
		{
			fuiChatCollect.state.selectedPage = page;
			if (page == "Lobby")
			{
				if (!isCachLooy)
				{
					isCachLooy = true;
					cachLobbyXy = fuiChatCollect.ChatCollect.self.xy;
				}
				fuiChatCollect.ChatCollect.self.xy = new Vector2(cachLobbyXy.x +Screen.safeArea.x, cachLobbyXy.y);
			}
		}

		public void RefreshRedDot()
		{
			var isShowRedDot = false;
			foreach (var playId in ChatHelper.ChatRecords_Dic.Keys)
			{
				if (ChatHelper.ChatRecords_Dic[playId].IsHaveNoRead)
				{
					if (ChatHelper.PrivateChatPlayerId_List.Contains(playId) ||
						ChatHelper.FriendChatPlayerId_List.Contains(playId))
					{
						isShowRedDot = true;
						break;
					}
				}
			}

			if (isShowRedDot)
				fuiChatCollect.RedDotControl.selectedIndex = 1;
			else
				fuiChatCollect.RedDotControl.selectedIndex = 0;
		}

		private void RemoveView()
		{
			var comp = Game.Scene.GetComponent<FUIComponent>();
			comp.Remove("MainChatCollect");
		}

		public void RefreshRedPackerRedDot(bool isShow)
		{
			fuiChatCollect.RedPackerTips.selectedIndex = isShow ? 1 : 0;
		}

		public void AddMsg(M_ChatMessage msg, EChatTypeControl type)
		{
			if (msg.ChatUserInfo.Id != UserInfoComponent.Instance.UserInfo.NPlayerId ||
			    (int) type == 0)
				ShowMsgs(msg.Content, msg.ChatUserInfo.Name,type);
		}

		public void AddMsg(string Msg, string PlayerName, EChatTypeControl type, long playeId)
		{
			if (playeId != UserInfoComponent.Instance.UserInfo.NPlayerId || (int) type == 0)
				ShowMsgs(Msg, PlayerName,type);
		}


		public void ShowMsgs(string msg, string playerName, EChatTypeControl type)
		{
			fuiChatCollect.ChatCollect.ChatType.selectedIndex = (int)type;
			Item_Msg.SetData(new ChatMessage()
			{
				Msg = msg,
				PlayerName = playerName,
				type = type
			});
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			RemoveView();
			ItemPoolComponent<FUIItem_CollectChatComponent>.DisposePool();
			
		}
	}

	public class ChatMessage
	{
		public string Msg;
		public string PlayerName;
		public EChatTypeControl type;
	}
}
