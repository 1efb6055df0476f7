/*
 * Fills the speech bubble for a text message from another player, and opens a floating player menu
 * when that player's icon is tapped. Awake hooks the icon click once per component. SetData must
 * run before any tap, because the click handler reads the copied user info that SetData stores.
 * Height adds 18 to the bubble's own height, and the owning cell components copy that value into
 * their cell height.
 */
using System;
using UnityEngine;
using ETModel;
using GameMessage;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_LeftChatComponentAwakeSystem : AwakeSystem<FUIItem_LeftChatComponent, FUIItem_LeftChat>
	{
		public override void Awake(FUIItem_LeftChatComponent self, FUIItem_LeftChat item)
		{            
            self.Awake(item);
		}
	}

    public class FUIItem_LeftChatComponent : Component
    {
        private FUIItem_LeftChat item_LeftChat;
        private M_ChatUser_Info ChatUser_Info;
        /// <summary>
        /// Set from the id the caller passes, not from msg. It is the id handed to the floating
        /// menu on click.
        /// </summary>
        public long AccountId { get; set; }
        private int Index;
        public void Awake(FUIItem_LeftChat leftChat)
        {
            item_LeftChat = leftChat;
            item_LeftChat.Btn_Icon.self.onClick.Add(OnClickOtherIcon);
        }
        public float Height
        {
            get
            {
                // For example, a bubble 60 high reports 78.
                return item_LeftChat.self.height + 18;
            }
        }
        public void SetData(M_ChatMessage msg, long AccountId, int index, FairyGUI.GList list)
        {
          
            Index = index;
            // A cloned copy of the sender info is kept, so the icon request and later clicks use
            // their own object.
            ChatUser_Info = MessageHelper.Clone<M_ChatUser_Info>(msg.ChatUserInfo);
            // PlayerType 0 selects index 0; any other type selects 1.
            item_LeftChat.playerTypeControl.selectedIndex = msg.ChatUserInfo.PlayerType == 0 ? 0 : 1;
            // A VIP level above 0 shows the level badge (index 0); level 0 selects index 1.
            item_LeftChat.Btn_Icon.VIPState.selectedIndex = msg.ChatUserInfo.Vip > 0 ? 0 : 1;
            item_LeftChat.Btn_Icon.VIP.VipLv_Text.text = msg.ChatUserInfo.Vip.ToString();
            ChatHelper.SetIconKuang((EPlayerType)msg.ChatUserInfo.PlayerType, item_LeftChat.Btn_Icon.iconKuang, msg.ChatUserInfo.HeadFrame);
            ChatHelper.RequestIcon(ChatUser_Info, item_LeftChat.Btn_Icon.playerIcon.playerIcon, Index, list);
            item_LeftChat.name.text= msg.ChatUserInfo.Name;
            // Emoji markup is parsed into the text before SyncChatEmojies works on the text field.
            item_LeftChat.ChatText.text = EmojiParser.inst.Parse(msg.Content);
            ChatHelper.SyncChatEmojies(item_LeftChat.ChatText);
            this.AccountId = AccountId;
        }

        public void OnClickOtherIcon()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // An open menu is removed and a new one added, so a tap always shows a menu for this
            // player. Both branches end by adding the menu and calling SetData.
            if (Game.Scene.GetComponent<FUIFloatingMenuComponent>()!=null)
            {
                Game.Scene.RemoveComponent<FUIFloatingMenuComponent>();
                Game.Scene.AddComponent<FUIFloatingMenuComponent>().SetData(AccountId, ChatUser_Info.Name);
            }
            else
            {
                Game.Scene.AddComponent<FUIFloatingMenuComponent>().SetData(AccountId, ChatUser_Info.Name);
            }
            ChatHelper.isShowFloatingMenu = true;
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
