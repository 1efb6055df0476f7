/*
 * Binds one public chat list cell to one message by picking one of four child views (left or right
 * text, left or right red packet) and then sizing the cell to fit that view. GetFromPool takes the
 * pooled FUIItem_Chat for a list object, parents it under the caller and gets this component for
 * it. Awake reads that FUIItem_Chat as its parent and attaches the four child components to it
 * once. SetData then picks a view from two things: whether the message carries a red packet, and
 * whether the current player sent it. Dispose tears down the parent view and all four children.
 */
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_ChatComponentAwakeSystem : AwakeSystem<FUIItem_ChatComponent>
    {
        public override void Awake(FUIItem_ChatComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_ChatComponent : ItemPoolComponent<FUIItem_ChatComponent>
    {
        private FUIItem_Chat fuiItem_Chat;

        private FUIItem_LeftChatComponent LeftChatItemComponent { get; set; }
        private FUIItem_RightChatComponent RightChatItemComponent { get; set; }
        private FUIItem_LeftRedPackerComponent LeftRedPackerItemComponent { get; set; }
        private FUIItem_RightRedPackerComponent RightRedPackerItemComponent { get; set; }
        private long AccountId;
        /// <summary>
        /// Set by SetData to Text_Message or RedPacker_Message. Together with isFromMe it decides
        /// which child is filled and which child's height the cell takes.
        /// </summary>
        public EPubilcMessageType MessageType;
        public float Height
        {
            get
            {
                return fuiItem_Chat.self.height;
            }
            set
            {
                fuiItem_Chat.self.height = value;
            }
        }

        public void Awake()
        {
            fuiItem_Chat = this.GetParent<FUIItem_Chat>();
            LeftChatItemComponent = fuiItem_Chat.AddComponent<FUIItem_LeftChatComponent, FUIItem_LeftChat>(fuiItem_Chat.Item_LeftChat);
            RightChatItemComponent = fuiItem_Chat.AddComponent<FUIItem_RightChatComponent, FUIItem_RightChat>(fuiItem_Chat.Item_RightChat);
            LeftRedPackerItemComponent = fuiItem_Chat.AddComponent<FUIItem_LeftRedPackerComponent, FUIItem_LeftRedPacker>(fuiItem_Chat.Item_LeftRedPacker);
            RightRedPackerItemComponent = fuiItem_Chat.AddComponent<FUIItem_RightRedPackerComponent, FUIItem_RightRedPacker>(fuiItem_Chat.Item_RightRedPacker);
            // Index 0 is the state before any message is bound; SetData only uses 1 to 4.
            fuiItem_Chat.state.selectedIndex = 0;
        }

        public static FUIItem_ChatComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            FUIItem_Chat item = FUIItem_Chat.GetFromPool(obj);
            item.Parent = parent;
            return ItemPoolComponent<FUIItem_ChatComponent>.GetFromPool(item);
        }

        public void SetData(ChatMessage_Public msgs, bool isFromMe, int index, FairyGUI.GList list)
        {
            M_ChatMessage message = msgs.chatMessage.ChatMessage;
            // A red packet takes precedence over text, but the text message is still read below
            // for the sender id. For example, a red packet from another player gives state index
            // 3.
            if (msgs.chatMessage.RedPacket!=null)
            {
                MessageType = EPubilcMessageType.RedPacker_Message;
                fuiItem_Chat.state.selectedIndex = isFromMe ? 4 : 3;
            }
            else
            {
                MessageType = EPubilcMessageType.Text_Message;
                fuiItem_Chat.state.selectedIndex = isFromMe ? 2 : 1;
            }
            // The sender id is only forwarded to the left text bubble; the other children take the
            // sender from their own data.
            AccountId = message.ChatUserInfo.Id;

            if (isFromMe)
            {
                switch (MessageType)
                {
                    case EPubilcMessageType.Text_Message:
                        // SetData runs before Height is read, so the height follows the bubble's
                        // current layout.
                        RightChatItemComponent.SetData(message, index, list);
                        Height = RightChatItemComponent.Height;
                        break;
                    case EPubilcMessageType.RedPacker_Message:
                        RightRedPackerItemComponent.SetData(msgs , index, list);
                        // Each child's Height already adds 18 to its bubble height, so the cell
                        // gets that spacing too.
                        Height = RightRedPackerItemComponent.Height;
                        break;
                }
            }
            else
            {
                switch (MessageType)
                {
                    case EPubilcMessageType.Text_Message:
                        LeftChatItemComponent.SetData(message, AccountId, index, list);
                        Height = LeftChatItemComponent.Height;
                        break;
                    case EPubilcMessageType.RedPacker_Message:
                        LeftRedPackerItemComponent.SetData(msgs, index, list);
                        Height = LeftRedPackerItemComponent.Height;
                        break;
                }
            }
            
        }
        /// <summary>
        /// The IsDisposed guard stops a second call from reaching the children after their fields
        /// have been set to null. The parent view and every child are disposed and dropped after
        /// base.Dispose.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            fuiItem_Chat.Dispose();
            fuiItem_Chat = null;

            LeftChatItemComponent.Dispose();
            LeftChatItemComponent = null;

            RightChatItemComponent.Dispose();
            RightChatItemComponent = null;

            LeftRedPackerItemComponent.Dispose();
            LeftRedPackerItemComponent = null;

            RightRedPackerItemComponent.Dispose();
            RightRedPackerItemComponent = null;
        }
    }
}
