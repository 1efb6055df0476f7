/*
 * Renders one row of the private chat message list as one of four variants: text or gift, sent by
 * the local player or by the other side. Awake takes the parent FUI item and attaches a component
 * to each of its four sub-items. SetData then picks the variant by switching the row's state
 * controller and forwards the message to the matching sub-component. The row's height is copied
 * from that sub-item, so the list lays the row out at that variant's size. Awake has to run before
 * SetData, because SetData uses the sub-components that Awake creates.
 */
using PEUtils;
using FairyGUI;
using UnityEngine;


namespace ETHotfix
{
    public class FUIItem_PrivateChatComponent : ItemPoolComponent<FUIItem_PrivateChatComponent>
    {
        private FUIItem_Private_Chat fuiItem_Chat;
        
        /// <summary>
        /// Holds the sender id of the message last passed to SetData, not the local player's id.
        /// </summary>
        public long AccountId;
        public EPrivateMessageType MessageType;
        private FUIItem_LeftPrivateChatComponent LeftChatItemComponent { get; set; }
        private FUIItem_RightPrivateChatComponent RightChatItemComponent { get; set; }
        
        private FUIItem_PrivateGiveGift_LeftChatComponent LeftGiveGiftItemComponent { get; set; }
        private FUIItem_PrivateGiveGift_RightChatComponent RightGiveGiftItemComponent { get; set; }
        /// <summary>
        /// Reads and writes the FUI object's height directly; SetData writes it from the chosen
        /// sub-item.
        /// </summary>
        public float Height
        {
            get => fuiItem_Chat.self.height;
            set => fuiItem_Chat.self.height = value;
        }
        public void Awake()
        {
            fuiItem_Chat = GetParent<FUIItem_Private_Chat>();
            
            LeftChatItemComponent = fuiItem_Chat.AddComponent<FUIItem_LeftPrivateChatComponent,FUIItem_Private_LeftChat>(fuiItem_Chat.Item_LeftChat);
            RightChatItemComponent = fuiItem_Chat.AddComponent<FUIItem_RightPrivateChatComponent,FUIItem_Private_RightChat>(fuiItem_Chat.Item_RightChat);
            
            LeftGiveGiftItemComponent = fuiItem_Chat.AddComponent<FUIItem_PrivateGiveGift_LeftChatComponent,FUIItem_PrivateGiveGift_LeftChat>(fuiItem_Chat.Item_LeftGiveGift);
            RightGiveGiftItemComponent = fuiItem_Chat.AddComponent<FUIItem_PrivateGiveGift_RightChatComponent,FUIItem_PrivateGiveGift_RightChat>(fuiItem_Chat.Item_RightGiveGift);
            
            // Starts the state controller on page 0; SetData later moves it to one of pages 1 to
            // 4.
            fuiItem_Chat.state.selectedIndex = 0;
        }

        /// <summary>
        /// Wraps the list's GObject in its FUI item and parents that item to the given component.
        /// It then takes this component for the item from the shared item pool.
        /// </summary>
        public static FUIItem_PrivateChatComponent GetFromPool(GObject obj, Component parent)
        {
            var chat = FUIItem_Private_Chat.GetFromPool(obj);
            chat.Parent = parent;
            return ItemPoolComponent<FUIItem_PrivateChatComponent>.GetFromPool(chat);
        }

        public void SetData(PrivateChatMessage_TimeStamp msg_timeStamp, bool isFromMe, int index, GList list)
        {
            AccountId = msg_timeStamp.ChatMessage.ChatUserInfo.Id;

            // A message with GiveGiftInfo is a gift and anything else is text. The state pages are
            // 1 for text from the other player, 2 for text from me, 3 for a gift from the other
            // player and 4 for a gift from me; for example, a gift sent by the local player
            // selects page 4.
            if (msg_timeStamp.GiveGiftInfo != null)
            {
                MessageType = EPrivateMessageType.GiveGift_Message;
                fuiItem_Chat.state.selectedIndex = isFromMe ? 4 : 3;
            }
            else
            {
                MessageType = EPrivateMessageType.Text_Message;
                fuiItem_Chat.state.selectedIndex = isFromMe ? 2 : 1;
            }
            
            if (isFromMe)
            {
                switch (MessageType)
                {
                    case EPrivateMessageType.Text_Message:
                        RightChatItemComponent.SetData(msg_timeStamp, index, list);
                        // Height is read after SetData, so it reflects the content that was just
                        // filled in.
                        Height = RightChatItemComponent.Height;
                        break;
                    case EPrivateMessageType.GiveGift_Message:
                        RightGiveGiftItemComponent.SetData(msg_timeStamp, index, list);
                        Height = RightGiveGiftItemComponent.Height;
                        break;
                }
            }
            else
            {
                switch (MessageType)
                {
                    case EPrivateMessageType.Text_Message:
                        LeftChatItemComponent.SetData(msg_timeStamp, index, list);
                        Height = LeftChatItemComponent.Height;
                        break;
                    case EPrivateMessageType.GiveGift_Message:
                        LeftGiveGiftItemComponent.SetData(msg_timeStamp, index, list);
                        Height = LeftGiveGiftItemComponent.Height;
                        break;
                }
            }
        }

        /// <summary>
        /// Disposes the base, the FUI item and all four sub-components, clearing each reference.
        /// The IsDisposed check makes a second call do nothing.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;

            base.Dispose();

            fuiItem_Chat.Dispose();
            fuiItem_Chat = null;
            
            LeftChatItemComponent.Dispose();
            LeftChatItemComponent = null;
            
            RightChatItemComponent.Dispose();
            RightChatItemComponent = null;
            
            LeftGiveGiftItemComponent.Dispose();
            LeftGiveGiftItemComponent = null;
            
            RightGiveGiftItemComponent.Dispose();
            RightGiveGiftItemComponent = null;
        }
    }
}
