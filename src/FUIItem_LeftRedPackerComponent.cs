/*
 * Fills a red packet bubble sent by another player and handles two taps: one on the packet and one
 * on the sender's icon. Awake hooks both clicks once. SetData copies the packet info, its claim
 * state and the sender id from the message. The packet tap branches on the stored claim state to
 * open, request or show the packet. The icon tap replaces any open floating menu with one for the
 * sender.
 */
using System;
using UnityEngine;
using ETModel;
using GameMessage;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_LeftRedPackerComponentAwakeSystem : AwakeSystem<FUIItem_LeftRedPackerComponent, FUIItem_LeftRedPacker>
    {
        public override void Awake(FUIItem_LeftRedPackerComponent self, FUIItem_LeftRedPacker item)
        {
            self.Awake(item);
        }
    }
    public class FUIItem_LeftRedPackerComponent : Component
    {
        private FUIItem_LeftRedPacker item_LeftRedPacker;
        private M_RedPacket_Info Info;
        private int Index;
        public long AccountId { get; set; }
        public ERedPackerState EState { get; set; }
        public void Awake(FUIItem_LeftRedPacker leftRedPacker)
        {
            item_LeftRedPacker = leftRedPacker;
            // Info starts as an empty object, so it is not null before SetData replaces it with
            // the message's packet.
            Info = new M_RedPacket_Info();
            item_LeftRedPacker.Btn_Icon.self.onClick.Add(OnClickOtherIcon);
            item_LeftRedPacker.Btn_ListRedPacker.self.onClick.Add(OnClickRedPacker);
        }
        public float Height
        {
            get
            {
                // Adds 18 of spacing, so a packet view 100 high reports 118.
                return item_LeftRedPacker.self.height + 18f;
            }
        }
        public void SetData(ChatMessage_Public message, int index, FairyGUI.GList list)
        {
            Index = index;
            Info = message.chatMessage.RedPacket;
            EState = message.RedPackerState;
            // The button's state controller index is the numeric value of ERedPackerState.
            item_LeftRedPacker.Btn_ListRedPacker.state.SetSelectedIndex((int)EState);
            // The icon and frame type come from the chat message's user info, while VIP, head
            // frame and name come from the packet's Sender.
            ChatHelper.RequestIcon(message.chatMessage.ChatMessage.ChatUserInfo, item_LeftRedPacker.Btn_Icon.playerIcon.playerIcon, Index,list);
            item_LeftRedPacker.Btn_Icon.VIPState.selectedIndex = Info.Sender.Vip >0 ? 0 : 1;
            item_LeftRedPacker.Btn_Icon.VIP.VipLv_Text.text = Info.Sender.Vip.ToString();
            ChatHelper.SetIconKuang((EPlayerType)message.chatMessage.ChatMessage.ChatUserInfo.PlayerType, item_LeftRedPacker.Btn_Icon.iconKuang, Info.Sender.HeadFrame);
            item_LeftRedPacker.name.text = Info.Sender.Name;
            item_LeftRedPacker.Btn_ListRedPacker.ChatText.text = Info.Description;
            // The sender id of the packet, used by the floating menu.
            AccountId = Info.Sender.Id;
        }

        public void OnClickRedPacker()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The enum's zero state opens the packet, with false as the first argument; the
            // right-side bubble passes true. HaveGet starts a fire-and-forget request by packet
            // id. Any other state shows the stored Info directly.
            if (EState == 0)
            {
                Game.Scene.GetComponent<FUIRedPackerComponent>().OpenRedPacker(false, Info);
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
        public void OnClickOtherIcon()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Same pattern as the text bubble: an existing menu is removed, then a new one is
            // added and given this sender.
            if (Game.Scene.GetComponent<FUIFloatingMenuComponent>() != null)
            {
                Game.Scene.RemoveComponent<FUIFloatingMenuComponent>();
                Game.Scene.AddComponent<FUIFloatingMenuComponent>().SetData(AccountId, Info.Sender.Name);
            }
            else
            {
                Game.Scene.AddComponent<FUIFloatingMenuComponent>().SetData(AccountId, Info.Sender.Name);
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
