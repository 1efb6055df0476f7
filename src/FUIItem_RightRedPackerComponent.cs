/*
 * Fills a red packet bubble sent by the current player and handles taps on the packet and on the
 * player's own icon. Awake hooks both clicks once and gives Info an empty starting object. SetData
 * replaces Info and the claim state with the message's values. The packet tap works like the
 * left-side version, but opens the packet with true as the first argument. The icon tap always
 * opens the player's own details.
 */
using System;
using UnityEngine;
using ETModel;
using GameMessage;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RightRedPackerComponentAwakeSystem : AwakeSystem<FUIItem_RightRedPackerComponent, FUIItem_RightRedPacker>
    {
        public override void Awake(FUIItem_RightRedPackerComponent self, FUIItem_RightRedPacker item)
        {
            self.Awake(item);
        }
    }
    public class FUIItem_RightRedPackerComponent : Component
    {
        private FUIItem_RightRedPacker item_RightRedPacker;
        private M_RedPacket_Info Info;
        private int Index;
        public long RedPackerId { get; set; }
        public ERedPackerState EState { get; set; }
        public void Awake(FUIItem_RightRedPacker rightRedPacker)
        {
            item_RightRedPacker = rightRedPacker;
            // Keeps Info non-null until SetData supplies the real packet.
            Info = new M_RedPacket_Info();
            item_RightRedPacker.Btn_Icon.self.onClick.Add(OnClickSelfIcon);
            item_RightRedPacker.Btn_ListRightRedPacker.self.onClick.Add(OnClickRedPacker);
        }
        public float Height
        {
            get
            {
                // Adds 18 of spacing to the packet view's height.
                return item_RightRedPacker.self.height + 18;
            }
        }
        public void SetData(ChatMessage_Public message, int index, FairyGUI.GList list)
        {
            Info = message.chatMessage.RedPacket;
            Index = index;
            EState = message.RedPackerState;
            item_RightRedPacker.Btn_Icon.VIPState.selectedIndex = Info.Sender.Vip > 0 ? 0 : 1;
            item_RightRedPacker.Btn_Icon.VIP.VipLv_Text.text = Info.Sender.Vip.ToString();
            // The frame type and icon come from the chat message's user info, while VIP, head
            // frame and name come from the packet's Sender.
            ChatHelper.SetIconKuang((EPlayerType)message.chatMessage.ChatMessage.ChatUserInfo.PlayerType, item_RightRedPacker.Btn_Icon.iconKuang, Info.Sender.HeadFrame);
            ChatHelper.RequestIcon(message.chatMessage.ChatMessage.ChatUserInfo, item_RightRedPacker.Btn_Icon.playerIcon.playerIcon, Index, list);
            item_RightRedPacker.name.text = Info.Sender.Name;
            // The button state index equals the numeric ERedPackerState value.
            item_RightRedPacker.Btn_ListRightRedPacker.state.SetSelectedIndex((int)EState);
            item_RightRedPacker.Btn_ListRightRedPacker.ChatText.text = Info.Description;
        }
        public void OnClickRedPacker()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Zero state opens the packet with true; HaveGet requests the packet by id; any other
            // state shows the stored Info.
            if (EState == 0)
            {
                Game.Scene.GetComponent<FUIRedPackerComponent>().OpenRedPacker(true,Info);
            }
            else if (EState == ERedPackerState.HaveGet)
            {
                ChatHelper.RequestLookRedPacker(Info.Id).Coroutine();
            }
            else
            {               
                Game.Scene.GetComponent<FUIRedPackerComponent>().LookRedPacker(Info);
            }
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
