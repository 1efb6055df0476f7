using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_LeftPrivateChatComponentAwakeSystem : AwakeSystem<FUIItem_LeftPrivateChatComponent,
        FUIItem_Private_LeftChat>
    {
        public override void Awake(FUIItem_LeftPrivateChatComponent self, FUIItem_Private_LeftChat item)
        {
            self.Awake(item);
        }
    }

    public class FUIItem_LeftPrivateChatComponent : Component
    {
        public long AccountId { get; set; }
        private FUIItem_Private_LeftChat item_LeftChat;

        public void Awake(FUIItem_Private_LeftChat leftChat)
        {
            item_LeftChat = leftChat;
            item_LeftChat.Btn_Icon.self.onClick.Add(OnClickOtherIcon);
        }

        public float Height
        {
            get { return item_LeftChat.self.height; }
        }
        public void SetData(PrivateChatMessage_TimeStamp msg_timeStamp,int index,FairyGUI.GList list)
        {
            var msg = msg_timeStamp.ChatMessage;
            AccountId = msg.ChatUserInfo.Id;
            item_LeftChat.playerTypeControl.selectedIndex = msg.ChatUserInfo.PlayerType == 0 ? 0 : 1;
            
            item_LeftChat.Btn_Icon.VIPState.selectedIndex = msg.ChatUserInfo.Vip > 0 ? 0 : 1;
            item_LeftChat.Btn_Icon.VIP.VipLv_Text.text = msg.ChatUserInfo.Vip.ToString();
          
            ChatHelper.SetIconKuang((EPlayerType) msg.ChatUserInfo.PlayerType, item_LeftChat.Btn_Icon.iconKuang,
                msg.ChatUserInfo.HeadFrame);
          
            ChatHelper.RequestIcon(msg.ChatUserInfo,item_LeftChat.Btn_Icon.playerIcon.playerIcon,index,list);
            item_LeftChat.time.text = ChatHelper.GetTime(msg_timeStamp.TimeStamp);
            item_LeftChat.ChatText.text = EmojiParser.inst.Parse(msg.Content);
            ChatHelper.SyncChatEmojies(item_LeftChat.ChatText);
        }
        

        public void OnClickOtherIcon()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            OtherPlayerHelper.RequestPlayerInfoAsync(AccountId,-1).Coroutine();
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
        }
    }
}
