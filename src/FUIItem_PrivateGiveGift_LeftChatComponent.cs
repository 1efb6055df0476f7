/*
 * Fills the gift bubble shown for a gift sent by the other player and handles its two buttons.
 * SetData stores the message and its gift state. The gift button then either opens the gift
 * details, for a gift still waiting, or shows a tip naming the gift's final state. The icon button
 * requests the sender's profile, using the AccountId that SetData saved.
 */
using FairyGUI;
using ETModel;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_PrivateGiveGift_LeftChatComponentAwakeSystem : AwakeSystem<FUIItem_PrivateGiveGift_LeftChatComponent, FUIItem_PrivateGiveGift_LeftChat>
    {
        public override void Awake(FUIItem_PrivateGiveGift_LeftChatComponent self,FUIItem_PrivateGiveGift_LeftChat item)
        {
            self.Awake(item);
        }
    }
    public class FUIItem_PrivateGiveGift_LeftChatComponent : Component
    {
        private FUIItem_PrivateGiveGift_LeftChat item_left;
        /// <summary>
        /// Kept from SetData so the gift button can send the gift info and the timestamp.
        /// </summary>
        private PrivateChatMessage_TimeStamp msgInfo;
        
        public long AccountId { get; set; }
        
        public EGiveGiftState EState { get; set; }

        public void Awake(FUIItem_PrivateGiveGift_LeftChat left)
        {
            item_left = left;
            
            item_left.Btn_Icon.self.onClick.Add(OnClickOtherIcon);
            item_left.Btn_GiveGiftLeftChat.self.onClick.Add(OnClickGiveGiftButton);
        }

        public float Height => item_left.self.height;

        public void SetData(PrivateChatMessage_TimeStamp msg_timeStamp, int index, GList list)
        {
            msgInfo = msg_timeStamp;
            
            var msg = msg_timeStamp.ChatMessage;
            AccountId = msg.ChatUserInfo.Id;
            
            EState = msg_timeStamp.GiveGiftInfo.State;
            // The state controller page is the numeric value of EGiveGiftState, so the enum's
            // order must match the bubble's pages.
            item_left.Btn_GiveGiftLeftChat.state.selectedIndex = (int) EState;
            item_left.Btn_GiveGiftLeftChat.money.text = GoldHelper.ToCommasNumber(msg_timeStamp.GiveGiftInfo.Gold);
            
            item_left.time.text = ChatHelper.GetTime(msg_timeStamp.TimeStamp);

            item_left.Btn_Icon.VIPState.selectedIndex = msg.ChatUserInfo.Vip > 0 ? 0 : 1;
            item_left.Btn_Icon.VIP.VipLv_Text.text = msg.ChatUserInfo.Vip.ToString();
            
            ChatHelper.SetIconKuang((EPlayerType) msg.ChatUserInfo.PlayerType,item_left.Btn_Icon.iconKuang,msg.ChatUserInfo.HeadFrame);

            ChatHelper.RequestIcon(msg.ChatUserInfo, item_left.Btn_Icon.playerIcon.playerIcon, index, list);
        }
        
        public void OnClickOtherIcon()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Passes -1 as the second argument, where the player list passes the role's
            // PlayerState.
            OtherPlayerHelper.RequestPlayerInfoAsync(AccountId, -1).Coroutine();
        }
        
        public void OnClickGiveGiftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            
            // Only WaitForOpt sends a request, with the not-from-me flag and the sender id. The
            // other three listed states show a tip, and any other value only plays the sound.
            if (EState == EGiveGiftState.WaitForOpt)
            {
                ChatHelper.RequestLookGiveGiftInfo(false, msgInfo.GiveGiftInfo,msgInfo.TimeStamp, AccountId).Coroutine();
            }
            else if (EState == EGiveGiftState.HaveGet)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.HaveGet);
            }
            else if (EState == EGiveGiftState.HavePastTime)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.HavePastTime);
            }
            else if (EState == EGiveGiftState.HaveRefuse)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.HaveRefuse);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            base.Dispose();
        }
    }
}
