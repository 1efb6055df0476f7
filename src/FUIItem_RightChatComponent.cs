/*
 * Fills the speech bubble for the current player's own text messages. It mirrors the left-side
 * bubble with two differences: it stores no account id, and tapping the icon always opens the
 * player's own details. Awake hooks the click once, and SetData fills the VIP badge, frame, icon,
 * name and emoji-parsed text. Height adds 18 of spacing to the bubble's height for the owning
 * cell.
 */
using System;
using UnityEngine;
using ETModel;
using GameMessage;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_RightChatComponentAwakeSystem : AwakeSystem<FUIItem_RightChatComponent, FUIItem_RightChat>
	{
		public override void Awake(FUIItem_RightChatComponent self, FUIItem_RightChat item)
		{            
            self.Awake(item);
		}
	}

    public class FUIItem_RightChatComponent : Component
    {
        private FUIItem_RightChat item_RightChat;
        private M_ChatUser_Info ChatUser_Info;
        private int Index;
        public void Awake(FUIItem_RightChat rightChat)
        {
            item_RightChat= rightChat;
            item_RightChat.Btn_Icon.self.onClick.Add(OnClickSelfIcon);
        }
        public float Height
        {
            get
            {
                // For example, a bubble 40 high reports 58.
                return item_RightChat.self.height + 18;
            }
        }
        public void SetData(M_ChatMessage msg, int index, FairyGUI.GList list)
        {
            Index = index;
            // A cloned copy of the sender info is passed to the icon request.
            ChatUser_Info = MessageHelper.Clone<M_ChatUser_Info>(msg.ChatUserInfo);
            // PlayerType 0 selects index 0; all other types select 1.
            item_RightChat.playerTypeControl.selectedIndex = msg.ChatUserInfo.PlayerType == 0 ? 0 : 1;
            item_RightChat.Btn_Icon.VIPState.selectedIndex = msg.ChatUserInfo.Vip > 0 ? 0 : 1;
            item_RightChat.Btn_Icon.VIP.VipLv_Text.text = msg.ChatUserInfo.Vip.ToString();
            ChatHelper.SetIconKuang((EPlayerType)msg.ChatUserInfo.PlayerType, item_RightChat.Btn_Icon.iconKuang, msg.ChatUserInfo.HeadFrame);
            ChatHelper.RequestIcon(ChatUser_Info, item_RightChat.Btn_Icon.playerIcon.playerIcon, Index , list);
            item_RightChat.name.text = msg.ChatUserInfo.Name;
            item_RightChat.ChatText.text =EmojiParser.inst.Parse(msg.Content);
            // Runs after the parsed text is assigned, so it sees the final content.
            ChatHelper.SyncChatEmojies(item_RightChat.ChatText);
        }
        public void OnClickSelfIcon()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run(EventIdType.ShowView_PersonalDetails);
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
