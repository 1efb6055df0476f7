/*
 * Drives one row of the private chat player list. SetPlayerInfo fills the name, VIP badge, avatar,
 * frame, online text and red dot from an M_Role_Base_Info, and the row's two click handlers act on
 * that stored player. The row's GObject name is set to the player id. PrivateChatComponent
 * compares that name to decide whether a list click is a new selection before it dispatches the
 * onChanged event that OnClickItem handles here.
 */
using FairyGUI;
using ETModel;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_PrivateChatPlayerComponentAwakeSystem : AwakeSystem<FUIItem_PrivateChatPlayerComponent>
    {
        public override void Awake(FUIItem_PrivateChatPlayerComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_PrivateChatPlayerComponent : ItemPoolComponent<FUIItem_PrivateChatPlayerComponent>
    {
        private FUIItem_PrivateChatPlayer item_Player;
        public M_Role_Base_Info roleInfo;

        public long PlayerId { get; set; }

        public void Awake()
        {
            item_Player = GetParent<FUIItem_PrivateChatPlayer>();

            item_Player.Btn_OpenInfo.onClick.Add(OnClickIcon);
            // PrivateChatComponent's list click handler dispatches onChanged only when a different
            // row is clicked.
            item_Player.self.onChanged.Add(OnClickItem);
        }
        
        public static FUIItem_PrivateChatPlayerComponent GetFromPool(GObject obj, Component parent)
        {
            var playerInfo = FUIItem_PrivateChatPlayer.GetFromPool(obj);
            playerInfo.Parent = parent;
            return ItemPoolComponent<FUIItem_PrivateChatPlayerComponent>.GetFromPool(playerInfo);
        }

        public void OnClickIcon(EventContext context)
        {
            // Stops the click from bubbling up to the list, so tapping the info button does not
            // also select the row.
            context.StopPropagation();
            MusicSoundComponent.Instance.PlayButtonClickSound();
            OtherPlayerHelper.RequestPlayerInfoAsync(PlayerId, roleInfo.PlayerState).Coroutine();
        }

        public void OnClickItem()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ChatHelper.RequestRefreshPlayerInfo(roleInfo.Id).Coroutine();
        }

        public void RefreshRedDot()
        {
            if (ChatHelper.ChatRecords_Dic.ContainsKey(PlayerId))
            {
                // Selects page 1 when the player's record has unread messages and 0 otherwise; a
                // player with no record also gets page 0.
                item_Player.RedDotControl.selectedIndex = ChatHelper.ChatRecords_Dic[PlayerId].IsHaveNoRead ? 1 : 0;
                return;
            }

            item_Player.RedDotControl.selectedIndex = 0;
        }

        public void SetPlayerInfo(M_Role_Base_Info role ,int index,GList gList)
        {
            PlayerId = role.Id;
            roleInfo = role;
            
            // The row name is the id string that PrivateChatComponent keeps in SelectedObject.
            item_Player.Name = PlayerId.ToString();
            item_Player.nickNameText.text = role.Name;
            
            // Selects VIP page 0 when Vip is above 0 and page 1 otherwise.
            item_Player.iconButton.VIPState.selectedIndex = role.Vip > 0 ? 0 : 1;
            item_Player.iconButton.VIP.VipLv_Text.text = role.Vip.ToString();
            
            ChatHelper.RequestIcon(role, item_Player.iconButton.playerIcon.playerIcon, index,gList);
            ChatHelper.SetIconKuang((EPlayerType)role.PlayerType,item_Player.iconButton.iconKuang,role.HeadFrame);

            // With PlayerState 0, a nonzero Postion selects page 0 with the online text, and a
            // Postion of 0 selects page 1 with the offline time. Any other PlayerState shows page
            // 1 with the anonymous text.
            if (role.PlayerState == 0)
            {
                item_Player.OnLineStateControl.selectedIndex = role.Postion != 0? 0 : 1;
                if (role.Postion == 0)
                {
                    item_Player.OnLineState.text = Friend_Helper.GetOffLineTime(role.OfflineTimeStamp);
                }
                else
                {
                    item_Player.OnLineState.text = FriendLanguageId.OnLine;
                }
            }
            else
            {
                item_Player.OnLineStateControl.selectedIndex = 1;
                item_Player.OnLineState.text = FriendLanguageId.Anonym;
            }

            RefreshRedDot();
        }
    }
}
