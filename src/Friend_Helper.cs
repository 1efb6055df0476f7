/*
 * Keeps the client's friend, friend-application and blacklist data in static lists and runs the
 * friend requests to the server. Each list is null until its request method stores the result of
 * cloning the server reply, and the matching FUIFriendComponent sub-view is refreshed afterwards.
 * QuickSearchPlayer filters the list for one page into a separate search list.
 * RequestFriendListAsync also fills ChatHelper's friend dictionary and id list, which later
 * blacklist and ClearPrefsData calls read. Most awaited requests show a waiting indicator first
 * and hide it on every exit path, including error returns.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static  class Friend_Helper
    {
		public static int MaxFriendCount = 100;
		public static int MaxFriendApplyCount = 100;

		/// <summary>
		/// The three full lists are replaced wholesale by RequestBlackList, RequestFriendListAsync
		/// and RequestFriendApplyListAsync; the add and operation methods append to them in place.
		/// </summary>
		public static IList<M_Role_Base_Info> BlackPlayer_List { get; set; }
        public static IList<M_Role_Base_Info> Friend_List { get; set; }
        public static IList<M_Role_Base_Info> FriendApply_List { get; set; }
        
        /// <summary>
        /// Rebuilt by QuickSearchPlayer only for the page searched; the search lists of the other
        /// pages keep their previous contents.
        /// </summary>
        public static IList<M_Role_Base_Info> BlackPlayer_SearchList { get; set; }
        public static IList<M_Role_Base_Info> Friend_SearchList { get; set; }
        public static IList<M_Role_Base_Info> FriendApply_SearchList { get; set; }

        /// <summary>
        /// 搜索玩家
        /// </summary>
        public static void QuickSearchPlayer(EFriendSelectPage page, string content)
        {
            // The name and id lists are shared by all three branches, but page matches only one
            // branch per call, so index i in them always lines up with index i of the list being
            // searched.
            List<string> roleNames = new List<string>();
            List<string> roleIds = new List<string>();
            
            if (page == EFriendSelectPage.Friend)
            {
                Friend_SearchList = new List<M_Role_Base_Info>();
                for (int i = 0; i < Friend_List.Count; i++)
                {
                    roleNames.Add(Friend_List[i].Name);
                    roleIds.Add(Friend_List[i].Id.ToString());
                }
                
                for (int i = 0; i < Friend_List.Count; i++)
                {
                    // Matching is a case-sensitive substring test on either the name or the
                    // decimal id, so "12" finds id 31245. An empty content matches every entry,
                    // since string.Contains("") is true.
                    if (roleNames[i].Contains(content) || roleIds[i].Contains(content))
                    {
                        Friend_SearchList.Add(Friend_List[i]);
                    }
                }
            }
            
            if (page == EFriendSelectPage.FriendApply)
            {
                FriendApply_SearchList = new List<M_Role_Base_Info>();
                for (int i = 0; i < FriendApply_List.Count; i++)
                {
                    roleNames.Add(FriendApply_List[i].Name);
                    roleIds.Add(FriendApply_List[i].Id.ToString());
                }
                
                for (int i = 0; i < FriendApply_List.Count; i++)
                {
                    if (roleNames[i].Contains(content) || roleIds[i].Contains(content))
                    {
                        FriendApply_SearchList.Add(FriendApply_List[i]);
                    }
                }
            }
            
            if (page == EFriendSelectPage.BlackList)
            {
                BlackPlayer_SearchList = new List<M_Role_Base_Info>();
                for (int i = 0; i < BlackPlayer_List.Count; i++)
                {
                    roleNames.Add(BlackPlayer_List[i].Name);
                    roleIds.Add(BlackPlayer_List[i].Id.ToString());
                }
                
                for (int i = 0; i < BlackPlayer_List.Count; i++)
                {
                    if (roleNames[i].Contains(content) || roleIds[i].Contains(content))
                    {
                        BlackPlayer_SearchList.Add(BlackPlayer_List[i]);
                    }
                }
            }
        }
        
        /// <summary>
        /// 是否是玩家好友
        /// </summary>
        public static bool IsFriend(long playerid)
        {
            bool b = false;
            // Linear scan by Id; Friend_List must already be loaded, because this reads Count on
            // it directly.
            for (int i = 0; i < Friend_List.Count; i++)
            {
                if (Friend_List[i].Id == playerid)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// 获取黑名单玩家的ID
        /// </summary>
        public static List<long> GetBalckListPlayerId()
        {
            // Returns a new list on each call, so callers can change it without touching
            // BlackPlayer_List.
            List<long> ids = new List<long>();
            for (int i = 0; i < BlackPlayer_List.Count; i++)
            {
                ids.Add(BlackPlayer_List[i].Id);
            }

            return ids;
        }

        /// <summary>
        /// 获取玩家在游戏中信息
        /// </summary>
        public static string GetInGameInfo(long position)
        {
            // The position argument is not read; every call returns the same localized in-game
            // text.
            return FriendLanguageId.InGame;
        }
        
        /// <summary>
        /// 获取玩家离线时间
        /// </summary>
        public static string GetOffLineTime(long timeStamp)
        {
            // Both instants are built from tick counts in UTC: the server's current time and the
            // player's logout time.
            DateTime enter = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(),DateTimeKind.Utc);
            DateTime out_ = new DateTime(timeStamp, DateTimeKind.Utc);
            int day = (enter - out_).Days;
            int hour = (enter - out_).Hours;
            int min = (enter - out_).Minutes;

            // The largest whole unit wins. Example: 10 days 3 hours gives day 10, capped to 7; 3 h
            // 20 min gives hour 3; 5 min 40 s gives min 5.
            if (day >= 1)
            {
                return FriendLanguageId.GetOffLineTimeForDay(day > 7 ? 7 : day);
            }

            if (hour >= 1)
            {
                return FriendLanguageId.GetOffLineTimeForHour(hour);
            }

            if (min >= 1)
            {
                return FriendLanguageId.GetOffLineTimeForMinutes(min);
            }

            // Gaps under one minute, and logout times later than server time (negative
            // components), both show as one minute.
            return FriendLanguageId.GetOffLineTimeForMinutes(1);
        }
        
        /// <summary>
        /// 请求添加好友(主界面)
        /// </summary>
        public static async ETVoid RequestApplyAddFriendAsync(long accountid)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_Apply_Add_Friend applyAddFriend = (MH2C_Apply_Add_Friend) await SessionComponent.Instance.Session.Call(new C2MH_Apply_Add_Friend(){ AccountId = accountid});
            // On an error reply only the indicator is hidden and the error logged; no tip is
            // shown.
            if (!applyAddFriend.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Apply_Add_Friend失败：{applyAddFriend.Error}");
                return;
            }
            // State 0 is success and fires RefreshAddFriendState; any other state picks its tip
            // text through GetAddFriendTip.
            if (applyAddFriend.State == 0)
            {
                Game.EventSystem.Run("RefreshAddFriendState");
                FUITipComponent.Instance.ShowView(TipLanguageId.ApplyFriendSuccess);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.GetAddFriendTip(applyAddFriend.State));
            }
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 请求好友的相关设置
        /// </summary>
        public static void RequestFriendSetting(int type, int value)
        {
            C2MH_Friend_Setting msg = new C2MH_Friend_Setting()
            {
                Type = type,
                Value = value
            };
            // Send does not wait for a reply, so the setting is not confirmed and nothing is
            // updated locally.
            SessionComponent.Instance.Session.Send(msg);
        }
        
        /// <summary>
        /// 请求好友推荐
        /// </summary>
        public static async ETVoid RequestRecommendFriendAsync()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_Friend_Recommend recommend = (MH2C_Friend_Recommend) await SessionComponent.Instance.Session.Call(new C2MH_Friend_Recommend());
            // Only the error code of the reply is read here.
            if (!recommend.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_Recommend失败：{recommend.Error}");
                return;
            }
            Game.EventSystem.Run("HideWaiting");
        }

        /// <summary>
        /// 请求加入黑名单
        /// </summary>
        public static async ETVoid RequestAddBlackListAsync(long id)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            IResponse response = await SessionComponent.Instance.Session.Call(new C2MH_Friend_Blacklist_Add()
            {
                AccountId = id
            });
            MH2C_Friend_Blacklist_Add Info = (MH2C_Friend_Blacklist_Add) response;
            if (!Info.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_Blacklist_Add失败：{Info.Error}");
                return;
            }

            // State 0: only the id is known, so the role's base info is fetched with
            // C2MH_RoleInfo_Get before being added to the local blacklist.
            if (Info.State == 0)
            {
                MH2C_RoleInfo_Get m_roleInfo = (MH2C_RoleInfo_Get)await SessionComponent.Instance.Session.Call(new C2MH_RoleInfo_Get() { AccountId = id });
                if (m_roleInfo.Error != ErrorCode.ERR_Success)
                {
                    Game.EventSystem.Run("HideWaiting");
                    Log.Error($"C2MH_RoleInfo_Get：{m_roleInfo.Error}");
                    return;
                }

                // When the blacklist has not been loaded yet, a new list is created holding just
                // this entry and no view refresh is made.
                if (BlackPlayer_List != null)
                {
                    BlackPlayer_List.Add(m_roleInfo.Info.BaseInfo);
                    Game.Scene.GetComponent<FUIFriendComponent>()?.blackPlayer_Component.RefreshView();
                }
                else
                {
                    BlackPlayer_List = new List<M_Role_Base_Info>();
                    BlackPlayer_List.Add(m_roleInfo.Info.BaseInfo);
                }
                
                FUITipComponent.Instance.ShowView(TipLanguageId.AddBlackSuccess);
                Game.EventSystem.Run("RefreshBlackList", 1);
            }
            else if (Info.State == 1)
            {
                FUIDialogComponent.Instance.ShowQueueCancelSure(TipLanguageId.FriendAddBlackList, null, () =>
                {
                    // The indexer expects id to be a key in FriendChatRole_Dic, which
                    // RequestFriendListAsync fills for every friend it loads.
                    RequestRemoveFriend(ChatHelper.FriendChatRole_Dic[id], true);
                });
            }
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 请求加入黑名单    
        /// </summary>
        public static async ETVoid RequestAddBlackListAsync(M_Role_Base_Info info)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            IResponse response = await SessionComponent.Instance.Session.Call(new C2MH_Friend_Blacklist_Add()
            {
                AccountId = info.Id
            });
            MH2C_Friend_Blacklist_Add blacklistAdd = (MH2C_Friend_Blacklist_Add) response;
            if (!blacklistAdd.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_Blacklist_Add失败：{blacklistAdd.Error}");
                return;
            }

            if (blacklistAdd.State == 0)
            {
                if (BlackPlayer_List != null)
                {
                    BlackPlayer_List.Add(info);
                    Game.Scene.GetComponent<FUIFriendComponent>()?.blackPlayer_Component.RefreshView();
                }
                else
                {
                    BlackPlayer_List = new List<M_Role_Base_Info>();
                    BlackPlayer_List.Add(info);
                }
                
                FUITipComponent.Instance.ShowView(TipLanguageId.AddBlackSuccess);
                Game.EventSystem.Run("RefreshBlackList", 1);
            }
            else if (blacklistAdd.State == 1)
            {
                FUIDialogComponent.Instance.ShowQueueCancelSure(TipLanguageId.FriendAddBlackList, null, () =>
                {
                    RequestRemoveFriend(info, true);
                });
            }
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 请求移除黑名单
        /// </summary>
        public static void RequestRemoveBlackList(M_Role_Base_Info info)
        {
            // The removal is sent without waiting for a reply and the view is updated at once.
            // FUIFriendComponent is not null-checked here, so the friend UI must exist when this
            // is called.
            C2MH_Friend_Blacklist_Remove ff = new C2MH_Friend_Blacklist_Remove { AccountId = info.Id };
            SessionComponent.Instance.Session.Send(ff);
            Game.Scene.GetComponent<FUIFriendComponent>().blackPlayer_Component.RemoveData(info);
            // The argument 0 here goes with the 1 raised after a successful add, telling
            // RefreshBlackList handlers which change happened.
            Game.EventSystem.Run("RefreshBlackList", 0);
        }
        
        /// <summary>
        /// 请求黑名单
        /// </summary>
        public static async ETTask RequestBlackList()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_Friend_Blacklist msg = (MH2C_Friend_Blacklist)await SessionComponent.Instance.Session.Call(new C2MH_Friend_Blacklist());
            if (!msg.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_Blacklist失败：{msg.Error}");
                return;
            }
            // Replaces the whole blacklist with the list from a cloned reply.
            BlackPlayer_List = MessageHelper.Clone<MH2C_Friend_Blacklist>(msg).List;

            Game.Scene.GetComponent<FUIFriendComponent>()?.blackPlayer_Component.RefreshView();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 请求移除好友
        /// </summary>
        public static void RequestRemoveFriend(M_Role_Base_Info info, bool isBalck = false)
        {
            // Sent without awaiting a reply; the chat UI (if open) and the friend view are updated
            // right away, and the friend view must exist.
            C2MH_Friend_List_Remove ff = new C2MH_Friend_List_Remove { AccountId = info.Id };
            SessionComponent.Instance.Session.Send(ff);
            Game.Scene.GetComponent<FUIChatComponent>()?.DeleteFriend(info);
            Game.Scene.GetComponent<FUIFriendComponent>().friend_Component.RemoveData(info);

            if (isBalck)
            {
                // Coroutine starts the blacklist request without waiting for it, so this method
                // returns before that request completes.
                RequestAddBlackListAsync(info).Coroutine();
            }
        }
        
        /// <summary>
        /// 请求好友列表
        /// </summary>
        public static async ETVoid RequestFriendListAsync()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            
            MH2C_Friend_List msg = (MH2C_Friend_List)await SessionComponent.Instance.Session.Call(new C2MH_Friend_List());
            if (!msg.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_List失败：{msg.Error}");
                return;
            }
            Friend_List = MessageHelper.Clone<MH2C_Friend_List>(msg).List;
            //刷新聊天相关存储
            for (int i = 0; i < Friend_List.Count; i++)
            {
                // Every friend overwrites its entry by Id, so reloading the list updates stale
                // role info in the chat dictionary.
                ChatHelper.FriendChatRole_Dic[Friend_List[i].Id] = Friend_List[i];
                
                // Ids not yet tracked for chat go to the front of the list; ids already present
                // keep their position.
                if (!ChatHelper.FriendChatPlayerId_List.Contains(Friend_List[i].Id))
                    ChatHelper.FriendChatPlayerId_List.Insert(0, Friend_List[i].Id);
            }
            // Sorting happens after the chat data is filled, so ChatHelper keeps server order
            // while Friend_List is reordered for display.
            SortFriendByOnLineState();

            Game.Scene.GetComponent<FUIFriendComponent>()?.friend_Component.RefreshView();
            Game.Scene.GetComponent<FUIFriendComponent>()?.UpdateOnLineFriendCount();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 按上线状态给好友列表排序
        /// </summary>
        public static void SortFriendByOnLineState()
        {
            // 排序  0在线 1离线
            for (int j = 0; j < Friend_List.Count - 1; j++)
                for (int i = 0; i < Friend_List.Count - 1 - j; i++)
                {
                    // Swaps when the left entry has a higher PlayerState (offline before online),
                    // or when the right one is online and has a larger Postion. Example: A{state
                    // 1}, B{state 0} becomes B, A; A{state 0, Postion 0}, B{state 0, Postion 3}
                    // becomes B, A.
                    if (((Friend_List[i].Postion < Friend_List[i + 1].Postion) && Friend_List[i + 1].PlayerState == 0) || Friend_List[i].PlayerState > Friend_List[i + 1].PlayerState)
                    {
                        M_Role_Base_Info temp = Friend_List[i];
                        Friend_List[i] = Friend_List[i + 1];
                        Friend_List[i + 1] = temp;
                    }
                }
        }
        
        /// <summary>
        /// 清除本地缓存的玩家ID数据
        /// </summary>
        public static void ClearPrefsData()
        {
            // Ids are collected first and removed afterwards, because removing from a list while
            // looping over it by index would skip entries.
            List<long> ids = new List<long>();
            List<long> allids = new List<long>();
            
            // First pass: friend-chat ids that are no longer keys in FriendChatRole_Dic, i.e. no
            // longer among the loaded friends.
            for (int i = 0; i < ChatHelper.FriendChatPlayerId_List.Count; i++)
            {
                if (!ChatHelper.FriendChatRole_Dic.ContainsKey(ChatHelper.FriendChatPlayerId_List[i]))
                {
                    ids.Add(ChatHelper.FriendChatPlayerId_List[i]);
                }
            }
            
            for (int i = 0; i < ids.Count; i++)
            {
                allids.Add(ids[i]);
                ChatHelper.FriendChatPlayerId_List.Remove(ids[i]);
                // The save runs after each removal, so it runs once per removed id.
                ChatHelper.SaveFriendChatPlayerIdPrefsData();
            }
            
            List<long> ids1 = new List<long>();
            // Second pass: private-chat ids that are now friends are taken out of the private
            // list.
            for (int i = 0; i < ChatHelper.PrivateChatPlayerId_List.Count; i++)
            {
                if (ChatHelper.FriendChatRole_Dic.ContainsKey(ChatHelper.PrivateChatPlayerId_List[i]))
                {
                    ids1.Add(ChatHelper.PrivateChatPlayerId_List[i]);
                }
            }

            for (int i = 0; i < ids1.Count; i++)
            {
                if(!allids.Contains(ids1[i])) allids.Add(ids1[i]);
                ChatHelper.PrivateChatPlayerId_List.Remove(ids1[i]);
                ChatHelper.SavePrivateChatPlayerIdPrefsData();
            }
            // The union of both passes loses its chat records and stored prefs. Example: friends
            // {1,2}, friend-chat ids {1,2,3}, private ids {2,4} gives allids {3,2}; records for 3
            // and 2 are deleted.
            for (int i = 0; i < allids.Count; i++)
            {
                ChatHelper.ChatRecords_Dic.Remove(allids[i]);
                ChatHelper.DeletePrivateChatPlayerIdPrefsData(allids[i]);
            }
        }
        
        /// <summary>
        /// 请求申请好友列表
        /// </summary>
        public static async ETVoid RequestFriendApplyListAsync()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_Friend_ApplyList msg = (MH2C_Friend_ApplyList)await SessionComponent.Instance.Session.Call(new C2MH_Friend_ApplyList());
            if (!msg.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_ApplyList失败：{msg.Error}");
                return;
            }
            // Replaces the application list with the cloned reply list; FUIFriendComponent is not
            // null-checked, so the friend UI must exist.
            FriendApply_List = MessageHelper.Clone<MH2C_Friend_ApplyList>(msg).List;

            Game.Scene.GetComponent<FUIFriendComponent>().friendApply_Component.RefreshView();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 请求操作好友申请
        /// </summary>
        public static async ETVoid RequestOperationFriendApplyAsync(int type, M_Role_Base_Info info)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_Friend_ApplyList_Op msg = (MH2C_Friend_ApplyList_Op)await SessionComponent.Instance.Session.Call(new C2MH_Friend_ApplyList_Op(){Type = type, AccountId = info.Id});
            if (!msg.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_ApplyList_Op失败：{msg.Error}");
                return;
            }
            
            // The application is removed from the view on any successful reply, whatever the
            // State, before the state is examined.
            Game.Scene.GetComponent<FUIFriendComponent>().friendApply_Component.RemoveData(info);
            if (msg.State == 0)
            {
                // Only type 1 with state 0 adds a friend; other types with state 0 show no tip.
                // IsFriend guards against adding the same friend twice.
                if(type == 1)
                {
                    if(!IsFriend(msg.Info.Id))
                    {
                        // The friend list and the chat UI each get the result of their own Clone
                        // call.
                        Friend_List.Add(MessageHelper.Clone<M_Role_Base_Info>(msg.Info));
                        Game.Scene.GetComponent<FUIChatComponent>()?.AddFriend(MessageHelper.Clone<M_Role_Base_Info>(msg.Info));
                        Game.Scene.GetComponent<FUIFriendComponent>().UpdateOnLineFriendCount();
                    }
                    FUITipComponent.Instance.ShowView(TipLanguageId.AddFriendSuccess);
                }
            }
            else if (msg.State == 1)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InPlayerBlack);
            }
            else if (msg.State == 2)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InSelfBlack);
            }
            else if (msg.State == 3)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.OtherFriendMax);
            }
            else if (msg.State == 4)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.SelfFriendMax);
            }
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// 请求玩家搜索
        /// </summary>
        public static async ETVoid RequestSearchPlayerAsync(long accountId)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_RoleInfo_Get srInfo= (MH2C_RoleInfo_Get)await SessionComponent.Instance.Session.Call(new C2MH_RoleInfo_Get(){AccountId = accountId});
            if (!srInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Player_Search失败：{srInfo.Error}");
                return;
            }
            // A successful reply may still carry no Info; SetShowState(true) marks the not-found
            // state and SetShowState(false) the found state.
            if (srInfo.Info != null)
            {
                Game.Scene.GetComponent<FUIFriendComponent>().searchPlayer_Component.SetSearchPlayerInfo(MessageHelper.Clone<MH2C_RoleInfo_Get>(srInfo).Info);
                Game.Scene.GetComponent<FUIFriendComponent>().searchPlayer_Component.SetShowState(false);
            }
            else
            {
                Game.Scene.GetComponent<FUIFriendComponent>().searchPlayer_Component.SetShowState(true);
                FUITipComponent.Instance.ShowView(TipLanguageId.SearchPlayerNoExist);
            }
            Game.EventSystem.Run("HideWaiting");
        }
    }
}
