/*
 * Keeps the chat state shared across the client (the world chat list, the private and friend chat
 * player lists, per-player private chat records and cached role info) and wraps the server calls
 * that fill and change it. RequestNotAckMsgAndFriendList has to run first: it creates the
 * private-chat collections and loads the saved player-id lists. It then starts the friend list
 * request, which in turn requests unacknowledged private messages, or requests those messages
 * directly. Private chat records are read and written through PlayerPrefsComponent, using keys
 * built from the logged-in player's id. Red packet and gift replies update PublicChatList or the
 * FairyGUI components they drive.
 */
using ETModel;
using FairyGUI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public static class ChatHelper
    {
        public static int MaxChatMsgCount = 50;                                                                 //最大聊天数长度

        public static List<ChatMessage_Public> PublicChatList { get; set; }                                     //世界聊天需要显示的数目

        /// <summary>
        /// Filled by RequestPrivateChatPlayerInfoAsync and RequestRefreshPlayerInfo, keyed by the
        /// other player's account id.
        /// </summary>
        public static Dictionary<long, M_Role_Base_Info> PrivateChatRole_Dic;                                   //临时聊天玩家映射
        /// <summary>
        /// Filled from the server friend list in RequestFriendListAsync, keyed by friend id.
        /// </summary>
        public static Dictionary<long, M_Role_Base_Info> FriendChatRole_Dic;                                   //好友聊天玩家映射

        /// <summary>
        /// Keyed by the other player's id; the record stored here is what
        /// SavePrivateChatRecordPrefsData writes back to prefs.
        /// </summary>
        public static Dictionary<long, PlayerPrivateChat> ChatRecords_Dic;                                      //所有临时聊天玩家聊天记录

        /// <summary>
        /// New players are inserted at index 0, so the most recent contacts come first; saved and
        /// loaded through the AllPrivateChatPlayer prefs key.
        /// </summary>
        public static List<long> PrivateChatPlayerId_List { get; set; }                                         //临时聊天玩家ID列表
        public static List<long> FriendChatPlayerId_List { get; set; }                                          //好友聊天玩家ID列表

        public static List<M_ChatMessage_TimeStamp> RoomChatList { get; set; }                                  //包间内聊天消息列表

        public static bool isShowFloatingMenu = false;                                                          //是否弹出快捷聊天菜单

        /// <summary>
        /// 获得名片上的表情
        /// </summary>
        /// <param name="textField"></param>
        public static void SyncChatEmojies(GRichTextField textField)
        {
            // Walks every HTML element of the rendered text, sets the scale of animated image
            // emojis back to 1 and restarts their animation; static images and plain text are left
            // alone.
            if (textField.richTextField.htmlElementCount > 0)
            {
                for (int i = 0; i < textField.richTextField.htmlElementCount; i++)
                {
                    FairyGUI.Utils.HtmlElement element = textField.richTextField.GetHtmlElementAt(i);
                    if (element.type == FairyGUI.Utils.HtmlElementType.Image)
                    {
                        FairyGUI.Utils.HtmlImage htmlImage = (FairyGUI.Utils.HtmlImage)element.htmlObject;
                        if (htmlImage.loader.movieClip != null)
                        {
                            htmlImage.loader.SetScale(1, 1);
                            htmlImage.loader.movieClip.Rewind();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 缩小聊天动画图片
        /// </summary>
        /// <param name="textField">聊天文本</param>
        public static int ScaleChatEmojies(GRichTextField textField)
        {
            // num counts animated emojis. The text is first placed at y=2 and only moved to y=-14
            // when at least one animated emoji is found. With two animated emojis the result is 2,
            // the text sits at -14 and both play from the start at 0.7 scale.
            int num = 0;
            textField.richTextField.textField.SetXY(textField.richTextField.textField.x, 2);
            if (textField.richTextField.htmlElementCount > 0)
            {
                for (int i = 0; i < textField.richTextField.htmlElementCount; i++)
                {
                    FairyGUI.Utils.HtmlElement element = textField.richTextField.GetHtmlElementAt(i);
                    if (element.type == FairyGUI.Utils.HtmlElementType.Image)
                    {
                        FairyGUI.Utils.HtmlImage htmlImage = (FairyGUI.Utils.HtmlImage)element.htmlObject;

                        if (htmlImage.loader.movieClip != null)
                        {
                            num++;
                            textField.richTextField.textField.SetXY(textField.richTextField.textField.x, -14);
                            htmlImage.loader.SetScale(0.7f, 0.7f);
                            htmlImage.loader.movieClip.Rewind();
                        }
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// 显示正常时间
        /// </summary>
        /// <param name="timeStamp">传入的UTC时间刻度</param>
        /// <returns></returns>
        public static string GetTime(long timeStamp)
        {
            // timeStamp is taken as DateTime ticks in UTC, not as seconds since an epoch, and is
            // converted to the device's local zone before formatting.
            DateTime dtEpochStart = new System.DateTime(timeStamp, DateTimeKind.Utc);
            DateTime LocalTime = dtEpochStart.ToLocalTime();

            // Produces day/month/year hour:minute:second. The hour is not zero-padded while
            // minutes and seconds are, so 9 hours 5 minutes shows as "9:05:...";
            // Year.ToString("00") still prints every digit of the year.
            return $"{LocalTime.Day.ToString("00")}/{LocalTime.Month.ToString("00")}/{LocalTime.Year.ToString("00")} {LocalTime.Hour.ToString()}:{LocalTime.Minute.ToString("00")}:{LocalTime.Second.ToString("00")}";
        }

        /// <summary>
        /// 设置头像框
        /// </summary>
        /// <param name="type"></param>
        /// <param name="icon"></param>
        /// <param name="headFrame"></param>
        public static void SetIconKuang(EPlayerType type, GLoader icon, int headFrame)
        {
            icon.url = PlayerHelper.GetIconKuang(type, headFrame);
        }

        /// <summary>
        /// 请求头像
        /// </summary>
        /// <param name="icon"></param>
        /// <param name="index"></param>
        /// <param name="gList"></param>
        public static void RequestIcon(M_ChatUser_Info info, GLoader icon, int index, GList gList)
        {
            // The loader keeps the id it shows now, so a photo that arrives after the row was
            // reused for another player is dropped.
            icon.data = info.Id;
            // A Pic equal to the player's id string selects the custom photo path: the default
            // icon shows at once and the photo is fetched asynchronously; any other Pic value is a
            // built-in icon resolved straight to a URL.
            if (info.Pic.Equals(info.Id.ToString()))
            {
                // 显示默认头像
                icon.url = PlayerHelper.GetIcon("9");
                // 请求头像并按根目录名字存储, 开始请求前当前item的icon图标存储的角色id
                PhotoManagerComponent.Instance.GetPhotoForVirtualList(info.Id, index, (Texture texture, long accountId) =>
                {
                    // By the time the photo arrives, the virtual list may be gone or the row for
                    // this index may not be displayed, so the result is dropped.
                    if (gList == null || gList.GetChildAt(gList.ItemIndexToChildIndex(index)) == null)
                    {
                        return;
                    }

                    // 请求完成后, icon的指定位置对应的id
                    if (Equals(icon.data, accountId))
                    {
                        // The fill mode is chosen by aspect ratio: 200x100 gives 2 > 1 and uses
                        // ScaleFree, while 100x100 gives exactly 1 and uses ScaleMatchHeight.
                        if ((float)texture.width / texture.height > 1f)
                        {
                            icon.fill = FillType.ScaleFree;
                        }
                        else
                        {
                            icon.fill = FillType.ScaleMatchHeight;
                        }
                        icon.texture = new NTexture(texture);
                    }
                });
            }
            else
            {
                icon.url = PlayerHelper.GetIcon(info.Pic);
            }
        }
        /// <summary>
        /// Same flow as the M_ChatUser_Info overload, for the player info carried in saved private
        /// chat messages.
        /// </summary>
        public static void RequestIcon(PrivatePlayerInfo info, GLoader icon, int index, GList gList)
        {
            // Marks the loader with the id it is meant to show, so a photo that arrives after the
            // row was reused for another player is dropped.
            icon.data = info.Id;
            if (info.Pic.Equals(info.Id.ToString()))
            {
                // 显示默认头像
                icon.url = PlayerHelper.GetIcon("9");
                // 请求头像并按根目录名字存储, 开始请求前当前item的icon图标存储的角色id
                PhotoManagerComponent.Instance.GetPhotoForVirtualList(info.Id, index, (Texture texture, long accountId) =>
                {
                    if (gList == null || gList.GetChildAt(gList.ItemIndexToChildIndex(index)) == null)
                    {
                        return;
                    }

                    // 请求完成后, icon的指定位置对应的id
                    if (Equals(icon.data, accountId))
                    {
                        if ((float)texture.width / texture.height > 1f)
                        {
                            icon.fill = FillType.ScaleFree;
                        }
                        else
                        {
                            icon.fill = FillType.ScaleMatchHeight;
                        }
                        icon.texture = new NTexture(texture);
                    }
                });
            }
            else
            {
                icon.url = PlayerHelper.GetIcon(info.Pic);
            }
        }
        /// <summary>
        /// Same flow again, for the role info cached in PrivateChatRole_Dic and FriendChatRole_Dic.
        /// </summary>
        public static void RequestIcon(M_Role_Base_Info info, GLoader icon, int index, GList gList)
        {
            icon.data = info.Id;
            if (info.Pic.Equals(info.Id.ToString()))
            {
                // 显示默认头像
                icon.url = PlayerHelper.GetIcon("9");
                // 请求头像并按根目录名字存储, 开始请求前当前item的icon图标存储的角色id
                PhotoManagerComponent.Instance.GetPhotoForVirtualList(info.Id, index, (Texture texture, long accountId) =>
                {
                    if (gList == null || gList.GetChildAt(gList.ItemIndexToChildIndex(index)) == null)
                    {
                        return;
                    }

                    // 请求完成后, icon的指定位置对应的id
                    if (Equals(icon.data, accountId))
                    {
                        if ((float)texture.width / texture.height > 1f)
                        {
                            icon.fill = FillType.ScaleFree;
                        }
                        else
                        {
                            icon.fill = FillType.ScaleMatchHeight;
                        }
                        icon.texture = new NTexture(texture);
                    }
                });
            }
            else
            {
                icon.url = PlayerHelper.GetIcon(info.Pic);
            }
        }



        /// <summary>
        /// 请求发送公共聊天信息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static async ETVoid RequestSendMsgAsync(string msg)
        {
            // Awaits the server reply. An error hides the waiting view and stops; otherwise State
            // 2 shows the Banned tip and State 3 opens the bind-award view, and any other state
            // does nothing here.
            CHAT2C_ChatMessage_Response response = (CHAT2C_ChatMessage_Response)await SessionComponent.Instance.Session.Call(new C2CHAT_ChatMessage() { Content = msg});
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2CHAT_ChatMessage失败：{response.Error}");
                return;
            }
            if (response.State == 2)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Banned);
            }
            if (response.State == 3)
            {
                Game.EventSystem.Run("ShowView_BindAward");
            }
        }

        /// <summary>
        /// Entry point for private and friend chat state: discards all earlier lists, maps and
        /// records for a fresh start, then reloads the saved id lists before any server reply can
        /// add to them.
        /// </summary>
        public static void RequestNotAckMsgAndFriendList()
        {
            PrivateChatPlayerId_List = new List<long>();
            FriendChatPlayerId_List = new List<long>();

            PrivateChatRole_Dic = new Dictionary<long, M_Role_Base_Info>();
            FriendChatRole_Dic = new Dictionary<long, M_Role_Base_Info>();

            ChatRecords_Dic = new Dictionary<long, PlayerPrivateChat>();

            LoadPrivateChatPlayerIdPrefsData();
            // Replaces FriendChatPlayerId_List with the list loaded from prefs, so the empty list
            // created just above is only kept when nothing was saved.
            LoadFriendChatPlayerIdPrefsData();

            // Both branches end in RequestAllNotAckMsgAsync. With a friend list it runs after the
            // friends are merged, so senders who are friends are found in FriendChatPlayerId_List.
            if (UserInfoComponent.Instance.LoginQuery.FriendList)
            {
                RequestFriendListAsync().Coroutine();
            }
            else
            {
                Friend_Helper.Friend_List = new List<M_Role_Base_Info>();
                Friend_Helper.ClearPrefsData();

                RequestAllNotAckMsgAsync().Coroutine();
            }

            // Without a blacklist flag an empty list is stored, so RequestChatMsgListAsync sees a
            // non-null list and does not request it.
            if (UserInfoComponent.Instance.LoginQuery.FriendBlacklist)
            {
                Friend_Helper.RequestBlackList().Coroutine();
            }
            else
            {
                Friend_Helper.BlackPlayer_List = new List<M_Role_Base_Info>();
            }
        }

        /// <summary>
        /// 请求好友列表
        /// </summary>
        public static async ETVoid RequestFriendListAsync()
        {
            // Shows the waiting view; every exit path below hides it again.
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_Friend_List response = (MH2C_Friend_List)await SessionComponent.Instance.Session.Call(new C2MH_Friend_List());
            if (!response.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Friend_List失败：{response.Error}");
                return;
            }

            // Each friend is mapped in FriendChatRole_Dic and, if not yet known, inserted at the
            // front of the id list; friends already listed keep their place. The merged list is
            // then saved before unacknowledged messages are requested.
            Friend_Helper.Friend_List = response.Clone().List;
            for (int i = 0; i < Friend_Helper.Friend_List.Count; i++)
            {
                FriendChatRole_Dic[Friend_Helper.Friend_List[i].Id] = Friend_Helper.Friend_List[i];
                if (!FriendChatPlayerId_List.Contains(Friend_Helper.Friend_List[i].Id))
                {
                    FriendChatPlayerId_List.Insert(0, Friend_Helper.Friend_List[i].Id);
                }
            }
            SaveFriendChatPlayerIdPrefsData();

            Friend_Helper.ClearPrefsData();
            RequestAllNotAckMsgAsync().Coroutine();
            Game.EventSystem.Run("HideWaiting");
        }

        /// <summary>
        /// 请求普通聊天消息
        /// </summary>
        /// <returns></returns>
        public static async ETVoid RequestChatMsgListAsync()
        {
            // Starts from an empty list on every call, so the world chat shows only what this
            // reply contains.
            PublicChatList = new List<ChatMessage_Public>();

            // The blacklist must be present before filtering; it is awaited here only when no
            // earlier request has set it.
            if (Friend_Helper.BlackPlayer_List == null)
            {
                await Friend_Helper.RequestBlackList();
            }
            // 发送消息
            CHAT2C_ChatMessageList response = (CHAT2C_ChatMessageList)await SessionComponent.Instance.Session.Call(new C2CHAT_ChatMessageList());
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求G2C_ChatMessageList失败：{response.Error}");
                return;
            }
            for (int i = 0; i < response.List.Count; i++)
            {
                // Messages from blacklisted senders are skipped. Each kept entry gets a cloned
                // message and a red packet state worked out for the current player.
                if (!Friend_Helper.GetBalckListPlayerId().Contains(response.List[i].ChatMessage.ChatUserInfo.Id))
                {
                    PublicChatList.Add(new ChatMessage_Public() { chatMessage = response.Clone().List[i], RedPackerState = GetRedPackerState(response.Clone().List[i].RedPacket) });
                }
            }
            // Only the newest kept message is sent to the collapsed chat bar: a red packet becomes
            // a "new red packet" notice naming the sender, and anything else is shown as the
            // message itself.
            if (PublicChatList.Count > 0)
            {
                M_ChatMessage_Public lastMessage = PublicChatList[PublicChatList.Count - 1].chatMessage;
                if (lastMessage.RedPacket != null)
                {
                    FUIMainChatCollectComponent mainChatCollectComponent = Game.Scene.GetComponent<FUIMainChatCollectComponent>();
                    mainChatCollectComponent?.AddMsg(ChatLanguageId.HaveNewRedPacker, lastMessage.ChatMessage.ChatUserInfo.Name, EChatTypeControl.worldChat, lastMessage.ChatMessage.ChatUserInfo.Id);
                }
                else
                {
                    FUIMainChatCollectComponent mainChatCollectComponent = Game.Scene.GetComponent<FUIMainChatCollectComponent>();
                    mainChatCollectComponent?.AddMsg(lastMessage.ChatMessage, EChatTypeControl.worldChat);
                }
            }
        }

        /// <summary>
        /// 是否有新消息提示
        /// </summary>
        /// <returns></returns>
        public static Boolean GetRedDotState()
        {
            // True as soon as one private chat record is marked unread. It needs ChatRecords_Dic
            // to have been created by RequestNotAckMsgAndFriendList.
            bool isHaveRead = false;
            foreach (long playerId in ChatRecords_Dic.Keys)
            {
                if (ChatRecords_Dic[playerId].IsHaveNoRead)
                {
                    isHaveRead = true;
                    break;
                }
            }
            return isHaveRead;
        }

        /// <summary>
        /// 获得红包状态
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static ERedPackerState GetRedPackerState(M_RedPacket_Info info)
        {
            // Checks in order: the current player among the receivers gives HaveGet; otherwise a
            // RemainingCount above 0 gives NoGet and 0 or less gives HaveGone. A message without a
            // red packet counts as NoGet. For example, a packet with 3 left that the player has
            // not opened is NoGet.
            if (info != null)
            {
                for (int i = 0; i < info.Infos.Count; i++)
                {
                    if (info.Infos[i].Info.Id == UserInfoComponent.Instance.UserInfo.NPlayerId)
                    {
                        return ERedPackerState.HaveGet;
                    }
                }
                if (info.RemainingCount > 0)
                {
                    return ERedPackerState.NoGet;
                }
                else
                {
                    return ERedPackerState.HaveGone;
                }
            }
            else
            {
                return ERedPackerState.NoGet;
            }
        }

        /// <summary>
        /// Appends at most the first 30 saved ids, which are the most recent because new ids are
        /// inserted at the front. The key is "AllPrivateChatPlayer" followed by the player's own
        /// id.
        /// </summary>
        public static void LoadPrivateChatPlayerIdPrefsData()
        {
            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            AllPlayerPrivateChat infos = playerPrefsComponent.Load<AllPlayerPrivateChat>("AllPrivateChatPlayer" + UserInfoComponent.Instance.UserInfo.NPlayerId, new AllPlayerPrivateChat());

            int count = infos.PlayerIds.Count > 30 ? 30 : infos.PlayerIds.Count;
            for (int i = 0; i < count; i++)
            {
                PrivateChatPlayerId_List.Add(infos.PlayerIds[i]);
            }
        }

        /// <summary>
        /// Removes only the saved message record for that player; the id list and the in-memory
        /// record stay unchanged.
        /// </summary>
        public static void DeletePrivateChatPlayerIdPrefsData(long playerId)
        {
            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            playerPrefsComponent.DeletKey("PrivateChatPlayer" + UserInfoComponent.Instance.UserInfo.NPlayerId.ToString() + playerId.ToString());
        }

        /// <summary>
        /// Saves a copy of the list under the same key that LoadPrivateChatPlayerIdPrefsData reads.
        /// </summary>
        public static void SavePrivateChatPlayerIdPrefsData()
        {
            AllPlayerPrivateChat infos = new AllPlayerPrivateChat();
            infos.PlayerIds = new List<long>(PrivateChatPlayerId_List);

            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            playerPrefsComponent.Save("AllPrivateChatPlayer" + UserInfoComponent.Instance.UserInfo.NPlayerId, infos);
        }

        /// <summary>
        /// The loaded list object itself becomes FriendChatPlayerId_List, with no count limit,
        /// unlike the 30-entry cap for private chat ids.
        /// </summary>
        public static void LoadFriendChatPlayerIdPrefsData()
        {
            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            AllFriendChat infos = playerPrefsComponent.Load<AllFriendChat>("FriendChatPlayer" + UserInfoComponent.Instance.UserInfo.NPlayerId, new AllFriendChat());
            FriendChatPlayerId_List = infos.PlayerIds;
        }
        public static void SaveFriendChatPlayerIdPrefsData()
        {
            AllFriendChat infos = new AllFriendChat();
            infos.PlayerIds = new List<long>(FriendChatPlayerId_List);

            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            playerPrefsComponent.Save("FriendChatPlayer" + UserInfoComponent.Instance.UserInfo.NPlayerId, infos);
        }
        /// <summary>
        /// Loads and writes back a player's record only the first time in a session. Later calls
        /// leave the in-memory record alone, so messages added since the load are kept.
        /// </summary>
        public static void InitPlayerChatRecordPrefasData(long playerId)
        {
            if (!ChatRecords_Dic.ContainsKey(playerId))
            {
                LoadPrivateChatRecordPrefsData(playerId);
                SavePrivateChatRecordPrefsData(playerId);
            }
        }

        /// <summary>
        /// The key joins the own id and the other id with no separator. For own id 12 and other id
        /// 345 it is "PrivateChatPlayer12345". A missing key yields an empty record for that
        /// account.
        /// </summary>
        public static void LoadPrivateChatRecordPrefsData(long playerId)
        {
            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            PlayerPrivateChat infos = playerPrefsComponent.Load<PlayerPrivateChat>("PrivateChatPlayer" +
                                                                                   UserInfoComponent.Instance.UserInfo.NPlayerId +
                                                                                   playerId, new PlayerPrivateChat() { AccountId = playerId });
            // Keeps only the newest 50 messages by dropping from the front: 53 saved messages lose
            // the 3 oldest, while exactly 50 removes nothing.
            if (infos.Msgs.Count >= 50)
            {
                infos.Msgs.RemoveRange(0, infos.Msgs.Count - 50);
            }
            ChatRecords_Dic[playerId] = infos;
        }

        /// <summary>
        /// Starts from the saved record rather than the one in ChatRecords_Dic, sets the unread
        /// flag, appends the message and trims. It replaces the in-memory record but does not save
        /// it, so SavePrivateChatRecordPrefsData must follow for the message to persist.
        /// </summary>
        public static void AddMsgPrivateChatRecordPrefsData(long playerId, bool isHaveRedDot, PrivateChatMessage_TimeStamp msg)
        {
            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            PlayerPrivateChat infos = playerPrefsComponent.Load<PlayerPrivateChat>("PrivateChatPlayer" +
                                                                                   UserInfoComponent.Instance.UserInfo.NPlayerId +
                                                                                   playerId, new PlayerPrivateChat() { AccountId = playerId, IsHaveNoRead = isHaveRedDot });
            infos.IsHaveNoRead = isHaveRedDot;
            infos.Msgs.Add(msg);
            if (infos.Msgs.Count >= 50)
            {
                infos.Msgs.RemoveRange(0, infos.Msgs.Count - 50);
            }


            ChatRecords_Dic[playerId] = infos;
        }

        public static void SavePrivateChatRecordPrefsData(long playerId)
        {
            // Trims the in-memory record to the newest 50 before writing it, so the stored record
            // never exceeds 50 messages. It requires the record to be in ChatRecords_Dic.
            if (ChatRecords_Dic[playerId].Msgs.Count >= 50)
            {
                ChatRecords_Dic[playerId].Msgs.RemoveRange(0, ChatRecords_Dic[playerId].Msgs.Count - 50);
            }
            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            playerPrefsComponent.Save("PrivateChatPlayer" + UserInfoComponent.Instance.UserInfo.NPlayerId + playerId, ChatRecords_Dic[playerId]);
        }

        public static async ETVoid RequestAllNotAckMsgAsync()
        {
            // Requests every private message the server has not yet seen acknowledged, adds them
            // to the records, saves, and then acknowledges them in one Send.
            CHAT2C_PrivateChatMessage_All_Not_Ack response = (CHAT2C_PrivateChatMessage_All_Not_Ack)await SessionComponent.Instance.Session.Call(new C2CHAT_PrivateChatMessage_All_Not_Ack());
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2CHAT_PrivateChatMessage_All_Not_Ack失败：{response.Error}");
                return;
            }
            List<M_PrivateChatMessage_Ack> ackMsg = new List<M_PrivateChatMessage_Ack>();

            // Loads each sender's saved record first, so the loop below can index ChatRecords_Dic
            // for any sender without a missing-key case.
            for (int i = 0; i < response.MessageList.Count; i++)
            {
                LoadPrivateChatRecordPrefsData(response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id);
            }
            for (int i = 0; i < response.MessageList.Count; i++)
            {
                ackMsg.Add(new M_PrivateChatMessage_Ack
                {
                    AccountId = response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id,
                    TimeStamp = response.MessageList[i].Message.TimeStamp
                });
                long id = response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id;
                // A known sender gets the message appended to its loaded record and marked unread.
                // An unknown sender is put at the front of the private list with a new record
                // holding only this message. A second message from that sender in the same reply
                // is then found in the list and appended.
                if (FriendChatPlayerId_List.Contains(id) || PrivateChatPlayerId_List.Contains(id))
                {
                    ChatRecords_Dic[response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id].IsHaveNoRead = true;
                    ChatRecords_Dic[response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id].Msgs.Add(ConvertChatMessage(response.MessageList[i].Message, response.MessageList[i].GiveGift));
                }
                else
                {
                    PrivateChatPlayerId_List.Insert(0, response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id);
                    ChatRecords_Dic[response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id] = new PlayerPrivateChat
                    {
                        AccountId = response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id,
                        IsHaveNoRead = true,
                        Msgs = new List<PrivateChatMessage_TimeStamp> { ConvertChatMessage(response.MessageList[i].Message, response.MessageList[i].GiveGift) }
                    };
                } 
                // Saves after every message, so each sender's stored record reflects all messages
                // handled so far in the reply.
                SavePrivateChatRecordPrefsData(response.MessageList[i].Message.ChatMessage.ChatUserInfo.Id);
            }
            // The id list is saved once at the end, then the acknowledgements are sent and the red
            // dot refreshed. Acknowledging after saving keeps the messages on disk before the
            // server treats them as delivered.
            SavePrivateChatPlayerIdPrefsData();
            RequestPrivateChatAckAsync(ackMsg);
            Game.EventSystem.Run("RefreshChatColletRedDot");
        }

        public static PrivateChatMessage_TimeStamp ConvertChatMessage(M_ChatMessage_TimeStamp message, M_GiveGift_Info GiveGiftInfo)
        {
            // Copies the network message into the types stored in prefs. The sender's id, name,
            // picture, VIP, type, head frame and state are kept so the record can be shown without
            // another request.
            PrivateChatMessage_TimeStamp newMessage = new PrivateChatMessage_TimeStamp();
            newMessage.TimeStamp = message.TimeStamp;
            newMessage.ChatMessage = new PrivateChatMessage();
            newMessage.ChatMessage.Content = message.ChatMessage.Content;
            newMessage.ChatMessage.ChatUserInfo = new PrivatePlayerInfo
            {
                State = message.ChatMessage.ChatUserInfo.State,
                Id = message.ChatMessage.ChatUserInfo.Id,
                Name = message.ChatMessage.ChatUserInfo.Name,
                Pic = message.ChatMessage.ChatUserInfo.Pic,
                Vip = message.ChatMessage.ChatUserInfo.Vip,
                PlayerType = message.ChatMessage.ChatUserInfo.PlayerType,
                HeadFrame = message.ChatMessage.ChatUserInfo.HeadFrame
            };

            // A message with a gift records its id and gold with state NoOpen; its real state is
            // only checked later through RequestLookGiveGiftInfo.
            if (GiveGiftInfo != null)
            {
                newMessage.GiveGiftInfo = new PrivateChatGiveGiftInfo();
                newMessage.GiveGiftInfo.Id = GiveGiftInfo.GiveGiftId;
                newMessage.GiveGiftInfo.Gold = GiveGiftInfo.Gold;
                newMessage.GiveGiftInfo.State = EGiveGiftState.NoOpen;
            }
            return newMessage;
        }

        public static void RequestSendPrivateChat(long playerId, string msg)
        {
            // Fire-and-forget: nothing waits for a reply, and nothing is added to the local
            // records here.
            SessionComponent.Instance.Session.Send(new C2CHAT_PrivateChatMessage() { AccountId = playerId, Content = msg });
        }

        public static void RequestPrivateChatAckAsync(List<M_PrivateChatMessage_Ack> msgs)
        {
            // An empty list sends nothing; otherwise all acknowledgements go in one message.
            if (msgs.Count > 0)
            {
                SessionComponent.Instance.Session.Send(new C2CHAT_PrivateChatMessage_Ack { List = new Google.Protobuf.Collections.RepeatedField<M_PrivateChatMessage_Ack>() { msgs } });
            }
        }

        public static async ETVoid RequestPrivateChatPlayerInfoAsync(IList<long> playerIds)
        {
            // An empty id list does nothing. Otherwise the returned role infos are cached by id
            // and the private chat player list is redrawn.
            if (playerIds.Count > 0)
            {
                MH2C_BaseRoleInfo_Get response = (MH2C_BaseRoleInfo_Get)await SessionComponent.Instance.Session.Call(new C2MH_BaseRoleInfo_Get() { AccountIds = new Google.Protobuf.Collections.RepeatedField<long>() { playerIds } });
                if (response.Error != ErrorCode.ERR_Success)
                {
                    Game.EventSystem.Run("HideWaiting");
                    Log.Error($"请求C2MH_BaseRoleInfo_Get失败：{response.Error}");
                    return;
                }

                for (int i = 0; i < response.Infos.Count; i++)
                {
                    PrivateChatRole_Dic[response.Infos[i].Id] = response.Clone().Infos[i];
                }
                Game.Scene.GetComponent<FUIChatComponent>().privateChatComponent.RefreshPlayerList();
            }
        }

        public static async ETVoid RequestRefreshPlayerInfo(long playerId)
        {
            // Refreshes one player's cached role info and pushes it into the open private chat
            // view; on error the cache is left unchanged.
            MH2C_RoleInfo_Get response = (MH2C_RoleInfo_Get)await SessionComponent.Instance.Session.Call(new C2MH_RoleInfo_Get { AccountId = playerId });
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_RoleInfo_Gett失败：{response.Error}");
                return;
            }
            PrivateChatRole_Dic[playerId] = response.Clone().Info.BaseInfo;
            Game.Scene.GetComponent<FUIChatComponent>().privateChatComponent.SetChatPlayerInfo(response.Clone().Info.BaseInfo);
        }

        public static async ETVoid RequestSendRedPacker(string Dec, int count, long Gold)
        {
            // Only the reply State decides what the player sees: 1 shows the LessKeepGold tip, 2
            // Banned, 3 the bind-award view and 4 SendRedPackerLimit; any other state shows
            // nothing here.
            CHAT2C_RedPacket_Send response = (CHAT2C_RedPacket_Send)await SessionComponent.Instance.Session.Call(new C2CHAT_RedPacket_Send() { Description = Dec, Count = count, Gold = Gold });
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2CHAT_RedPacket_Send失败：{response.Error}");
                return;
            }
            if (response.State == 1)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.LessKeepGold);
            }
            if (response.State == 2)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Banned);
            }
            if (response.State == 3)
            {
                Game.EventSystem.Run("HideWaiting");
                Game.EventSystem.Run("ShowView_BindAward");
            }
            if (response.State == 4)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.SendRedPackerLimit);
            }
        }

        public static async ETVoid RequestOpenRedPacker(long redPacker_Id)
        {
            // States 4, 5 and 2 hide the waiting view, show their view or tip and stop. States 1
            // and 0 or 3 update the matching world chat entry. Every state that does not stop then
            // opens the red packet view and redraws the chat list.
            Game.EventSystem.Run("ShowWaitingDefault");
            CHAT2C_RedPacket_Open response = (CHAT2C_RedPacket_Open)await SessionComponent.Instance.Session.Call(new C2CHAT_RedPacket_Open() { Id = redPacker_Id });
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2CHAT_RedPacket_Open失败：{response.Error}");
                return;
            }
            if (response.State == 4)
            {
                Game.EventSystem.Run("HideWaiting");
                Game.EventSystem.Run("ShowView_BindAward");
                return;
            }
            if (response.State == 5)
            {
                Game.EventSystem.Run("HideWaiting");
                FUITipComponent.Instance.ShowView(TipLanguageId.HaveGetMaxRedPacker);
                return;
            }
            if (response.State == 2)
            {
                Game.EventSystem.Run("HideWaiting");
                FUITipComponent.Instance.ShowView(TipLanguageId.InvalidRedPacker);
                return;
            }
            if (response.State == 1)
            {
                // State 1 marks the first entry holding this packet as HaveGone and stores the
                // returned packet info.
                for (int i = 0; i < PublicChatList.Count; i++)
                {
                    if (PublicChatList[i].chatMessage.RedPacket != null && PublicChatList[i].chatMessage.RedPacket.Id == response.Info.Id)
                    {
                        PublicChatList[i].chatMessage.RedPacket = response.Info;
                        PublicChatList[i].RedPackerState = ERedPackerState.HaveGone;
                        break;
                    }
                }
            }
            else if (response.State == 0 || response.State == 3)
            {
                // States 0 and 3 mark the entry as HaveGet, which is what GetRedPackerState would
                // also give once the player is among the receivers.
                for (int i = 0; i < PublicChatList.Count; i++)
                {
                    if (PublicChatList[i].chatMessage.RedPacket != null && PublicChatList[i].chatMessage.RedPacket.Id == response.Info.Id)
                    {
                        PublicChatList[i].chatMessage.RedPacket = response.Info;
                        PublicChatList[i].RedPackerState = ERedPackerState.HaveGet;
                        break;
                    }
                }
            }
            Game.Scene.GetComponent<FUIRedPackerComponent>().LookRedPacker(response.Clone().Info.Clone());
            Game.Scene.GetComponent<FUIChatComponent>().mainChatComponent.RefreshListByRedPacker();
            Game.EventSystem.Run("HideWaiting");
        }

        public static async ETVoid RequestLookRedPacker(long redPacker_Id)
        {
            // Looks at a red packet without opening it: State 1 shows the invalid tip, and any
            // other state opens the red packet view with the returned info.
            Game.EventSystem.Run("ShowWaitingDefault");
            CHAT2C_RedPacket_Look response = (CHAT2C_RedPacket_Look)await SessionComponent.Instance.Session.Call(new C2CHAT_RedPacket_Look() { Id = redPacker_Id });
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2CHAT_RedPacket_Look失败：{response.Error}");
                return;
            }
            if (response.State == 1)
            {
                Game.EventSystem.Run("HideWaiting");
                FUITipComponent.Instance.ShowView(TipLanguageId.InvalidRedPacker);
                return;
            }
            Game.Scene.GetComponent<FUIRedPackerComponent>().LookRedPacker(response.Clone().Info.Clone());
            Game.EventSystem.Run("HideWaiting");
        }

        public static async ETVoid RequestLookGiveGiftInfo(bool iself, PrivateChatGiveGiftInfo info, long time, long accountId = 0L)
        {
            Game.EventSystem.Run("ShowWaitingDefault");

            // Reads the server state of a gift. iself selects the sender side, whose receiver id
            // comes from the reply, or the receiving side, which passes accountId.
            MH2C_Largess_Look response = (MH2C_Largess_Look)await SessionComponent.Instance.Session.Call(new C2MH_Largess_Look() { Id = info.Id });
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2MH_Largess_Look败：{response.Error}");
                return;
            }

            // Server state 5 is handled as 4 for the checks below. The LookGiveGift event still
            // receives the raw response.State, so listeners see 5 where the tips saw 4.
            int state = response.State == 5 ? 4 : response.State;
            if (state == (int)EGiveGiftState.Ing)
            {
                // A gift that is still pending opens the award view; all other states show a tip
                // and raise LookGiveGift instead.
                Game.Scene.GetComponent<FUIGiveGift_AwardComponent>().ShowByState(EGiveGiftState.Ing, iself, info.Gold, time, info.Id);
            }
            else
            {
                // The time-out tip is shown for both sides and does not skip the side-specific
                // checks below.
                if (state == (int)EGiveGiftState.TimeOut)
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.HavePastTime);
                }
                if (iself)
                {
                    if (state == (int)EGiveGiftState.Play) { FUITipComponent.Instance.ShowView(TipLanguageId.HaveBeGet); }
                    else if (state == (int)EGiveGiftState.Refuse) { FUITipComponent.Instance.ShowView(TipLanguageId.HaveBeRefuse); }

                    Game.EventSystem.Run("LookGiveGift", info.Id, response.State, response.ReceiveAccountId);
                }
                else
                {
                    if (state == (int)EGiveGiftState.Play) { FUITipComponent.Instance.ShowView(TipLanguageId.HaveGet); }
                    else if (state == (int)EGiveGiftState.Refuse) { FUITipComponent.Instance.ShowView(TipLanguageId.HaveRefuse); }

                    Game.EventSystem.Run("LookGiveGift", info.Id, response.State, accountId);
                }
            }
            Game.EventSystem.Run("HideWaiting");
        }

        public static void RequestSendTableChat(long tableId, string content)
        {
            // Sends a table chat message without waiting for a reply.
            SessionComponent.Instance.Session.Send(new C2CHAT_TableChatMessage() { TableId = tableId, Content = content });
        }
    }

    /// <summary>
    /// Pairs a world chat message with the red packet state worked out for the current player,
    /// which RequestOpenRedPacker changes locally without refetching the list.
    /// </summary>
    public class ChatMessage_Public
    {
        public M_ChatMessage_Public chatMessage { get; set; }
        public ERedPackerState RedPackerState { get; set; }

        public ChatMessage_Public()
        {
            // Defaults to an empty message and NoGet, matching GetRedPackerState for a message
            // without a red packet.
            chatMessage = new M_ChatMessage_Public();
            RedPackerState = ERedPackerState.NoGet;
        }
    }
}
