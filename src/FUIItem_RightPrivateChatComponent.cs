/*
 * Fills a text bubble for a message the local player sent: the time, the player-type page, the VIP
 * badge, the frame, the avatar and the message text with its emoji. Tapping the bubble's icon
 * raises the ShowView_PersonalDetails event.
 */
using FairyGUI;
using ETModel;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RightPrivateChatComponentAwakeSystem : AwakeSystem<FUIItem_RightPrivateChatComponent, FUIItem_Private_RightChat>
    {
        public override void Awake(FUIItem_RightPrivateChatComponent self,FUIItem_Private_RightChat item)
        {
            self.Awake(item);
        }
    }
    public class FUIItem_RightPrivateChatComponent : Component
    {
        private FUIItem_Private_RightChat item_RightChat;
        
        public void Awake(FUIItem_Private_RightChat rightChat)
        {
            item_RightChat = rightChat;
            
            item_RightChat.Btn_Icon.self.onClick.Add(OnClickSelfIcon);
        }

        /// <summary>
        /// FUIItem_PrivateChatComponent reads this after SetData to size the list row.
        /// </summary>
        public float Height => item_RightChat.self.height;

        public void SetData(PrivateChatMessage_TimeStamp msg_timeStamp, int index, GList list)
        {
            var msg = msg_timeStamp.ChatMessage;

            item_RightChat.time.text = ChatHelper.GetTime(msg_timeStamp.TimeStamp);
            
            // Selects page 0 for PlayerType 0 and page 1 for any other type.
            item_RightChat.playerTypeControl.selectedIndex = msg.ChatUserInfo.PlayerType == 0 ? 0 : 1;
            
            item_RightChat.Btn_Icon.VIPState.selectedIndex = msg.ChatUserInfo.Vip > 0 ? 0 : 1;
            item_RightChat.Btn_Icon.VIP.VipLv_Text.text = msg.ChatUserInfo.Vip.ToString();
            
            ChatHelper.SetIconKuang((EPlayerType) msg.ChatUserInfo.PlayerType,item_RightChat.Btn_Icon.iconKuang,msg.ChatUserInfo.HeadFrame);
            ChatHelper.RequestIcon(msg.ChatUserInfo, item_RightChat.Btn_Icon.playerIcon.playerIcon, index, list);
            
            // The text is parsed through EmojiParser and assigned first. SyncChatEmojies then runs
            // on the text field, so it works on content that is already set and parsed.
            item_RightChat.ChatText.text = EmojiParser.inst.Parse(msg.Content);
            ChatHelper.SyncChatEmojies(item_RightChat.ChatText);
        }
        
        public void OnClickSelfIcon()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_PersonalDetails");
        }
        
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            base.Dispose();
        }
    }
}
