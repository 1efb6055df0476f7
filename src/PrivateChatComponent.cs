/*
 * Runs the private chat tab of the chat window: a virtual list of chat partners and a virtual list
 * of the selected partner's messages. The partner ids, roles and message records live in
 * ChatHelper's shared collections; this component reads and edits them and then redraws through
 * RefreshPlayerList. That method renders only once every partner id has role info. It then calls
 * InitChatPlayerInfo to reselect a partner, and SetChatPlayerInfo clears that partner's red dot
 * and loads its messages into the message list. Row rendering is delegated to pooled row
 * components, whose pools are released on Dispose.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;


namespace ETHotfix
{
    [ObjectSystem]
    public class PrivateChatComponentAwakeSystem : AwakeSystem<PrivateChatComponent>
    {
        public override void Awake(PrivateChatComponent self)
        {
            self.Awake();
        }
    }
    public class PrivateChatComponent : Component
    {
        private FUIChat fuiChat;
        public ChatInputComponent chatIputComponent;
        public PrivateChatPlayerInfoComponent chatPlayerInfoComponent;
        /// <summary>
        /// Points at the selected partner's message list in ChatRecords_Dic; RenderChatRecord
        /// indexes into it by row.
        /// </summary>
        private List<PrivateChatMessage_TimeStamp> chatMsgs;
        /// <summary>
        /// Holds the name of the selected player row, which is the player id as a string. It lets
        /// the list ignore clicks on the row that is already selected.
        /// </summary>
        private string SelectedObject;

        #region 页面

        /// <summary>
        /// True only when the chat window is open and showing the private chat tab. Red dots are
        /// cleared and the animated scroll is used only in that case.
        /// </summary>
        public bool IsInCurrentPage
        {
            get
            {
                return Game.Scene.GetComponent<FUIChatComponent>().isOpen &&
                       Game.Scene.GetComponent<FUIChatComponent>().ChatType == EChatTypeControl.privateChat;
            }
        }

        #endregion
        
        public M_Role_Base_Info selectPlayerInfo;

        /// <summary>
        /// Set by AddMsg and cleared by RefreshChatView after one animated scroll to the bottom. It
        /// stays set when RefreshPlayerList defers the refresh to wait for a role info request.
        /// </summary>
        private bool isAddMsg;

        public void Awake()
        {
            fuiChat = GetParent<FUIChat>();
            
            chatIputComponent = fuiChat.GetComponent<ChatInputComponent>();
            
            chatPlayerInfoComponent = fuiChat.AddComponent<PrivateChatPlayerInfoComponent>();
            
            chatMsgs = new List<PrivateChatMessage_TimeStamp>();
            
            // The lists are made virtual before the renderers are attached, so the callbacks draw
            // rows only as numItems and scrolling require them.
            fuiChat.Private_PlayerList.SetVirtual();
            fuiChat.PrivateChatList.SetVirtual();
            
            fuiChat.Private_PlayerList.itemRenderer = RenderPlayerList;
            fuiChat.PrivateChatList.itemRenderer = RenderChatRecord;
            
            fuiChat.Private_PlayerList.onClickItem.Add((context =>
            {
                // A click on a new row plays the sound and dispatches onChanged to that row, so
                // its component requests fresh player info. It then records the row's name.
                if (SelectedObject != ((context.data as GButton).name))
                {
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    (context.data as GObject).DispatchEvent("onChanged");
                    SelectedObject = (context.data as GButton).name;
                }
            }));
        }
        
        #region 玩家列表
        
        public void InitChatPlayerInfo()
        {
            // With no selection, the first partner is chosen. Otherwise the selected partner's
            // position is looked up, and index stays 0 if the id is no longer in the list. Both
            // paths index PrivateChatRole_Dic, which RefreshPlayerList has filled for every id
            // before it calls this method.
            if (selectPlayerInfo == null)
            {
                if (ChatHelper.PrivateChatPlayerId_List.Count > 0)
                {
                    var info = ChatHelper.PrivateChatRole_Dic[ChatHelper.PrivateChatPlayerId_List[0]];

                    SetChatPlayerInfo(info);
                    // The row is scrolled into view before its child is read, because in a virtual
                    // list only visible rows have child objects. ItemIndexToChildIndex maps the
                    // item index to that child.
                    fuiChat.Private_PlayerList.ScrollToView(0, false);
                    fuiChat.Private_PlayerList.selectedIndex = 0;

                    var i = fuiChat.Private_PlayerList.ItemIndexToChildIndex(0);
                    SelectedObject = fuiChat.Private_PlayerList.GetChildAt(i).name;
                }
                else
                {
                    ClearSelect();
                }
            }
            else
            {
                var index = 0;

                if (ChatHelper.PrivateChatPlayerId_List.Count > 0)
                {
                    for (var i = 0; i < ChatHelper.PrivateChatPlayerId_List.Count; i++)
                    {
                        var id = ChatHelper.PrivateChatPlayerId_List[i];
                        if (selectPlayerInfo.Id == id)
                        {
                            index = i;
                            break;
                        }
                    }
                
                    var info = ChatHelper.PrivateChatRole_Dic[ChatHelper.PrivateChatPlayerId_List[index]];

                    SetChatPlayerInfo(info);
                
                    fuiChat.Private_PlayerList.ScrollToView(index, false);
                    fuiChat.Private_PlayerList.selectedIndex = index;

                    var ii = fuiChat.Private_PlayerList.ItemIndexToChildIndex(index);
                    SelectedObject = fuiChat.Private_PlayerList.GetChildAt(ii).name;
                }
                else
                {
                    ClearSelect();
                }
            }
        }

        public void SendMsg(string msg)
        {
            // Nothing is sent while no partner is selected.
            if (selectPlayerInfo != null)
            {
                ChatHelper.RequestSendPrivateChat(selectPlayerInfo.Id, msg);
            }
        }
        
        public void SetChatPlayerInfo(M_Role_Base_Info info)
        {
            // Later steps read ChatRecords_Dic for this id, so the local record is loaded before
            // the red dot and the message view are touched.
            selectPlayerInfo = info;
            
            //加载本地聊天记录
            ChatHelper.InitPlayerChatRecordPrefasData(selectPlayerInfo.Id);

            if (IsInCurrentPage)
            {
                DeletePlayerRedDot(selectPlayerInfo.Id);
                fuiChat.Private_PlayerList.numItems = ChatHelper.PrivateChatPlayerId_List.Count;
                
                SetRedDotForTitle();
            }
            
            RefreshChatRecord(selectPlayerInfo);
        }
        
        public void SetRedDotForTitle()
        {
            bool state = false;
            foreach (var item in ChatHelper.ChatRecords_Dic.Keys)
            {
                // The title dot lights up if any partner with unread messages is in the private
                // list and not in the friend list; unread messages from friends do not count here.
                if (ChatHelper.ChatRecords_Dic[item].IsHaveNoRead && !ChatHelper.FriendChatPlayerId_List.Contains(item) &&  ChatHelper.PrivateChatPlayerId_List.Contains(item))
                {
                    state = true;
                    break;
                }
            }

            fuiChat.Btn_Private.RedDotControl.selectedIndex = state ? 1 : 0;
        }
        
        public void RefreshPlayerList()
        {
            // Example: ids [5, 7] with role info only for 5 give listNot [7]. Info for 7 is then
            // requested, and nothing is redrawn in this call.
            var listNot = new List<long>();
                
            for (var i = 0; i < ChatHelper.PrivateChatPlayerId_List.Count; ++i)
            {
                if (!ChatHelper.PrivateChatRole_Dic.ContainsKey(ChatHelper.PrivateChatPlayerId_List[i]))
                {
                    listNot.Add(ChatHelper.PrivateChatPlayerId_List[i]);
                }
            }

            if (listNot.Count > 0)
            {
                ChatHelper.RequestPrivateChatPlayerInfoAsync(listNot).Coroutine();
            }
            else
            {
                fuiChat.Private_PlayerList.numItems = ChatHelper.PrivateChatPlayerId_List.Count;
                
                InitChatPlayerInfo();
            }
        }
        
        public void RefreshList(M_Role_Base_Info info, bool isRefresh)
        {
            //刷新按钮状态
            if (ChatHelper.PrivateChatPlayerId_List.Contains(info.Id) && ChatHelper.PrivateChatRole_Dic.ContainsKey(info.Id))
            {
                // Only the stored PlayerState is updated, and only for a partner that is listed,
                // has role info and has a changed state. The list is redrawn only when isRefresh
                // is true.
                if (ChatHelper.PrivateChatRole_Dic[info.Id].PlayerState != info.PlayerState)
                {
                    ChatHelper.PrivateChatRole_Dic[info.Id].PlayerState = info.PlayerState;
                   
                    if (isRefresh)
                    {
                        fuiChat.Private_PlayerList.RefreshVirtualList();
                    }
                }
            }
        }
        
        private void RenderPlayerList(int index, GObject obj)
        {
            // Each visible row takes its row component from the pool and is filled from the id at
            // the same position in PrivateChatPlayerId_List.
            var playerId = FUIItem_PrivateChatPlayerComponent.GetFromPool(obj, this);

            var id = ChatHelper.PrivateChatPlayerId_List[index];
            
            playerId.SetPlayerInfo(ChatHelper.PrivateChatRole_Dic[id] ,index,fuiChat.Private_PlayerList);
        }
        
        public void RefreshChatRecord(M_Role_Base_Info info)
        {
            //加载右边面板的东西
            chatPlayerInfoComponent.SetData(info);
            
            //聊天记录刷新
            RefreshChatView(info.Id);
        }

        public void RenderChatRecord(int index, GObject obj)
        {
            var chatView = FUIItem_PrivateChatComponent.GetFromPool(obj, this);

            // A message counts as from me when its sender id equals the local player's NPlayerId.
            var isFromMe = chatMsgs[index].ChatMessage.ChatUserInfo.Id == UserInfoComponent.Instance.UserInfo.NPlayerId;

            chatView.SetData(chatMsgs[index], isFromMe, index,fuiChat.PrivateChatList);
        }

        public void DeletePrivateChat(M_Role_Base_Info info)
        {
            //清除数据
            ChatHelper.PrivateChatPlayerId_List.Remove(info.Id);
            ChatHelper.ChatRecords_Dic.Remove(info.Id);
            ChatHelper.DeletePrivateChatPlayerIdPrefsData(info.Id);
            ChatHelper.SavePrivateChatPlayerIdPrefsData();
            // Clearing the selection makes the following RefreshPlayerList select the first
            // remaining partner, or clear the view when no partner remains.
            selectPlayerInfo = null;
            
            RefreshPlayerList();
        }
        
        public void AddChat(M_Role_Base_Info info)
        {
            // Moves an existing partner to the front instead of listing it twice; for example, the
            // list [3, 8] with AddChat for 8 gives [8, 3].
            if (ChatHelper.PrivateChatPlayerId_List.Contains(info.Id))
            {
                ChatHelper.PrivateChatPlayerId_List.Remove(info.Id);
            }

            ChatHelper.InitPlayerChatRecordPrefasData(info.Id);

            ChatHelper.PrivateChatPlayerId_List.Insert(0,info.Id);
            ChatHelper.PrivateChatRole_Dic[info.Id] = info;
            ChatHelper.SavePrivateChatPlayerIdPrefsData();

            DeletePlayerRedDot(info.Id);
            // Setting the selection makes InitChatPlayerInfo pick this partner, which is now at
            // index 0.
            selectPlayerInfo = info;

            RefreshPlayerList();
        }
        
        public void AddMsg(long playerId)
        {
            isAddMsg = true;

            // The red dot is cleared only when the message belongs to the partner that is open on
            // the private tab.
            if (selectPlayerInfo != null && selectPlayerInfo.Id == playerId && IsInCurrentPage)
            {
                DeletePlayerRedDot(playerId);
            }

            RefreshPlayerList();
        }
        
        public void OptGiveGiftRefreshView(long playerId)
        {
            if (selectPlayerInfo != null && selectPlayerInfo.Id == playerId && IsInCurrentPage)
            {
                DeletePlayerRedDot(playerId);
            }

            RefreshPlayerList();
        }
        
        /// <summary>
        /// Requires a record for the id in ChatRecords_Dic, because the indexer throws
        /// KeyNotFoundException otherwise. It then saves that partner's record.
        /// </summary>
        public void DeletePlayerRedDot(long playerId)
        {
            ChatHelper.ChatRecords_Dic[playerId].IsHaveNoRead = false;
            ChatHelper.SavePrivateChatRecordPrefsData(playerId);
        }
        
        #endregion
        
        #region 聊天记录

        private void RefreshChatView(long playerId)
        {
            // chatMsgs refers to the record's own list rather than a copy, so new messages added
            // to the record appear on the next numItems update.
            chatMsgs = ChatHelper.ChatRecords_Dic[playerId].Msgs;
            fuiChat.PrivateChatList.numItems = chatMsgs.Count;

            // New messages for the open partner scroll to the bottom with animation once; other
            // refreshes jump there without animation.
            if (IsInCurrentPage && selectPlayerInfo.Id == playerId && isAddMsg)
            {
                fuiChat.PrivateChatList.scrollPane.ScrollBottom(true);
                isAddMsg = false;
            }
            else
            {
                fuiChat.PrivateChatList.scrollPane.ScrollBottom();
            }
        }
        
        public void ClearChatView()
        {
            // Uses a fresh empty list, so the record's own list is not altered.
            chatMsgs = new List<PrivateChatMessage_TimeStamp>();
            fuiChat.PrivateChatList.numItems = chatMsgs.Count;
            fuiChat.PrivateChatList.scrollPane.ScrollBottom();
        }

        #endregion

        #region 清除选中

        private void ClearSelect()
        {
            // Hides the partner info panel, empties the message list and drops both the selected
            // role and the selected row name.
            chatPlayerInfoComponent.HideSelf();

            ClearChatView();
            
            selectPlayerInfo = null;
            SelectedObject = null;
        }

        #endregion

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            // Releases both row pools before the base dispose runs.
            ItemPoolComponent<FUIItem_PrivateChatPlayerComponent>.DisposePool();
            ItemPoolComponent<FUIItem_PrivateChatComponent>.DisposePool();
            
            base.Dispose();
        }
    }
}
