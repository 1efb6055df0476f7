/*
 * Handles server pushes that keep the cached friend data in Friend_Helper and ChatHelper current,
 * then refreshes whichever friend or chat views exist. Each handler first checks that its list is
 * non-null, so a push that arrives before the list exists is ignored. A handler edits the cache
 * before asking the views to redraw from it. All of the handlers finish synchronously and return a
 * completed task.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class  MH2C_Apply_Add_Friend_PushHandler : AMHandler<MH2C_Apply_Add_Friend_Push>
    {
        protected override ETTask Run(ETModel.Session session, MH2C_Apply_Add_Friend_Push message)
        {
            // If FriendApply_List has not been created, the incoming application is dropped.
            if (Friend_Helper.FriendApply_List!=null)
            {
                // The stored entry is the result of MessageHelper.Clone, not message.Info itself.
                Friend_Helper.FriendApply_List.Add(MessageHelper.Clone<M_Role_Base_Info>(message.Info)); 
                Game.Scene.GetComponent<FUIFriendComponent>()?.friendApply_Component.RefreshView();
                // Requests the red-dot state for the FriendApply key even when the friend view is
                // closed.
                Game.Scene.GetComponent<RedDotComponent>().RequestRedDot("FriendApply");
            }
            return ETTask.CompletedTask;
        }
    }

    [MessageHandler]
    public class MH2C_FriendList_PushHandler : AMHandler<MH2C_FriendList_Push>
    {
        protected override ETTask Run(ETModel.Session session, MH2C_FriendList_Push message)
        {
            if(Friend_Helper.Friend_List != null)
            {
                // Type 1 adds a friend and type 2 removes one; any other value leaves the lists
                // untouched but still updates the online count below.
                if (message.Type == 1)
                {
                    // The IsFriend check stops a repeated add push from creating a duplicate list
                    // entry and a second chat entry.
                    if (!Friend_Helper.IsFriend(message.Info.Id))
                    {
                        Friend_Helper.Friend_List.Add(MessageHelper.Clone<M_Role_Base_Info>(message.Info));
                        //单人聊天界面添加好友
                        Game.Scene.GetComponent<FUIChatComponent>()?.AddFriend(MessageHelper.Clone<M_Role_Base_Info>(message.Info));
                        // RefreshView rebinds the full list and leaves search mode.
                        Game.Scene.GetComponent<FUIFriendComponent>()?.friend_Component.RefreshView();
                    }
                }
                else if (message.Type == 2)
                {
                    //单人聊天界面删除好友
                    Game.Scene.GetComponent<FUIChatComponent>()?.DeleteFriend(MessageHelper.Clone<M_Role_Base_Info>(message.Info));
                    // With the friend view open it removes the cached entry; otherwise it is
                    // removed from Friend_List here.
                    FUIFriendComponent friendUI = Game.Scene.GetComponent<FUIFriendComponent>();
                    if (friendUI != null)
                    {
                        friendUI.friend_Component.RemoveData(MessageHelper.Clone<M_Role_Base_Info>(message.Info));
                    }
                    else
                    {
                        // Walking backwards lets RemoveAt run without skipping the element that
                        // shifts into index i, so every entry with that Id is removed, whereas
                        // RemoveData stops at the first.
                        for (int i = Friend_Helper.Friend_List.Count - 1; i >= 0; i--)
                        {
                            if (Friend_Helper.Friend_List[i].Id == message.Info.Id)
                            {
                                Friend_Helper.Friend_List.RemoveAt(i);
                            }
                        }
                    }
                }
                //更新在线好友数
                Game.Scene.GetComponent<FUIFriendComponent>()?.UpdateOnLineFriendCount();
            }
            return ETTask.CompletedTask;
        }
    }

    [MessageHandler]
    public class MH2C_Friend_ApplyList_Op_PushHandler : AMHandler<MH2C_Friend_ApplyList_Op_Push>
    {
        protected override ETTask Run(ETModel.Session session, MH2C_Friend_ApplyList_Op_Push message)
        {
            if (Friend_Helper.Friend_List != null)
            {
                // Only shows a tip and changes no cache: type 1 means the application was
                // accepted, type 2 that it was refused, and other values do nothing.
                if(message.Type == 1)
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.PlayerAcceptYourApply(message.Info.Name));
                }
                else if(message.Type == 2)
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.PlayerRefuseYourApply(message.Info.Name));
                }
            }
            return ETTask.CompletedTask;
        }
    }

    [MessageHandler]
    public class MH2C_Update_Friend_Position_PushHandler : AMHandler<MH2C_Update_Friend_Position_Push>
    {
        protected override ETTask Run(ETModel.Session session, MH2C_Update_Friend_Position_Push message)
        {
            if (Friend_Helper.Friend_List != null)
            {
                // For each pushed info, every Friend_List entry with that Id is replaced by a
                // clone of the whole record, not just its state.
                for(int i = 0; i < message.Infos.Count; i++)
                {
                    for(int j = 0; j < Friend_Helper.Friend_List.Count; j++)
                    {
                        if(Friend_Helper.Friend_List[j].Id == message.Infos[i].Id)
                        {
                            Friend_Helper.Friend_List[j] = MessageHelper.Clone<M_Role_Base_Info>(message.Infos[i]);
                        }
                    }
                    // The indexer adds or overwrites, so FriendChatRole_Dic gets an entry for each
                    // pushed Id even when no friend matched.
                    ChatHelper.FriendChatRole_Dic[message.Infos[i].Id] = MessageHelper.Clone<M_Role_Base_Info>(message.Infos[i]);
                }
                // The views are refreshed once, after all infos have been applied.
                Game.Scene.GetComponent<FUIFriendComponent>()?.UpdateFriendOnLineState();
                Game.Scene.GetComponent<FUIChatComponent>()?.friendChatComponent.RefreshPlayerList();
            }
            return ETTask.CompletedTask;
        }
    }
}
