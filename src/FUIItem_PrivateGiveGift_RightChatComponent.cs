/*
 * Fills the gift bubble shown for a gift the local player sent and handles its buttons. It mirrors
 * the left-side gift bubble, with one difference for the icon: it opens the local player's own
 * details through the ShowView_PersonalDetails event instead of requesting another player's
 * profile. Its tips for a received or refused gift use the HaveBeGet and HaveBeRefuse texts rather
 * than the left side's texts.
 */
using FairyGUI;
using ETModel;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_PrivateGiveGift_RightChatComponentAwakeSystem : AwakeSystem<FUIItem_PrivateGiveGift_RightChatComponent, FUIItem_PrivateGiveGift_RightChat>
    {
        public override void Awake(FUIItem_PrivateGiveGift_RightChatComponent self,FUIItem_PrivateGiveGift_RightChat item)
        {
            self.Awake(item);
        }
    }
    public class FUIItem_PrivateGiveGift_RightChatComponent : Component
    {
        private FUIItem_PrivateGiveGift_RightChat item_Right;
        /// <summary>
        /// Stored by SetData for the request that the gift button sends.
        /// </summary>
        private PrivateChatMessage_TimeStamp msgInfo;
        public EGiveGiftState EState
        {
            set;
            get;
        }
        public void Awake(FUIItem_PrivateGiveGift_RightChat right)
        {
            item_Right = right;

            item_Right.Btn_Icon.self.onClick.Add(OnClickSelfIcon);
            item_Right.Btn_GiveGiftRightChat.self.onClick.Add(OnClickGiveGiftButton);
        }
  
        public float Height => item_Right.self.height;
        
        public void SetData(PrivateChatMessage_TimeStamp msg_timeStamp, int index, GList list)
        {
            msgInfo = msg_timeStamp;
            
            var msg = msg_timeStamp.ChatMessage;
            
            EState = msg_timeStamp.GiveGiftInfo.State;
            // The controller page equals the numeric value of EGiveGiftState, so the enum's order
            // must match the pages.
            item_Right.Btn_GiveGiftRightChat.state.selectedIndex = (int)EState;
            item_Right.Btn_GiveGiftRightChat.money.text = GoldHelper.ToCommasNumber(msg_timeStamp.GiveGiftInfo.Gold);
                
            item_Right.time.text = ChatHelper.GetTime(msg_timeStamp.TimeStamp);
            
            // Selects VIP page 0 when Vip is above 0 and page 1 otherwise.
            item_Right.Btn_Icon.VIPState.selectedIndex = msg.ChatUserInfo.Vip > 0 ? 0 : 1;
            item_Right.Btn_Icon.VIP.VipLv_Text.text = msg.ChatUserInfo.Vip.ToString();
            
            ChatHelper.SetIconKuang((EPlayerType) msg.ChatUserInfo.PlayerType,item_Right.Btn_Icon.iconKuang,msg.ChatUserInfo.HeadFrame);
            ChatHelper.RequestIcon(msg.ChatUserInfo, item_Right.Btn_Icon.playerIcon.playerIcon, index, list);
        }
        
        public void OnClickSelfIcon()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_PersonalDetails");
        }

        public void OnClickGiveGiftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // WaitForOpt requests the gift details, and the other three listed states show a tip.
            // Any other state does nothing beyond playing the sound.
            if (EState == EGiveGiftState.WaitForOpt)
            {
                // Passes true and an account id of 0 here, where the left bubble passes false and
                // the sender id.
                ChatHelper.RequestLookGiveGiftInfo(true, msgInfo.GiveGiftInfo,msgInfo.TimeStamp, 0).Coroutine();
            }
            else if (EState == EGiveGiftState.HaveGet)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.HaveBeGet);
            }
            else if (EState == EGiveGiftState.HavePastTime)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.HavePastTime);
            }
            else if (EState == EGiveGiftState.HaveRefuse)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.HaveBeRefuse);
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
