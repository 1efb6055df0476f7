/*
 * Binds one room chat list cell to a text message, showing either the left bubble for others or
 * the right bubble for the current player, and sets the cell height to the chosen bubble's height.
 * GetFromPool parents the pooled FUIItem_RoomChat under the caller before getting this component.
 * Awake reads that view as parent and attaches both bubble components once. Unlike the public chat
 * cell, this cell has no red packet views, so only state indexes 1 and 2 are used after Awake sets
 * 0.
 */
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RoomChatComponentAwakeSystem : AwakeSystem<FUIItem_RoomChatComponent>
    {
        public override void Awake(FUIItem_RoomChatComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_RoomChatComponent : ItemPoolComponent<FUIItem_RoomChatComponent>
    {
        private FUIItem_RoomChat fuiItem_RoomChat;

        /// <summary>
        /// Created once in Awake and reused each time SetData rebinds the pooled cell.
        /// </summary>
        private FUIItem_LeftChatComponent LeftChatItemComponent { get; set; }
        private FUIItem_RightChatComponent RightChatItemComponent { get; set; }
        private long AccountId;
        public float Height
        {
            get
            {
                return fuiItem_RoomChat.self.height;
            }
            set
            {
                fuiItem_RoomChat.self.height = value;
            }
        }
        public void Awake()
        {
            fuiItem_RoomChat = this.GetParent<FUIItem_RoomChat>();
            LeftChatItemComponent = fuiItem_RoomChat.AddComponent<FUIItem_LeftChatComponent, FUIItem_LeftChat>(fuiItem_RoomChat.Item_LeftChat);
            RightChatItemComponent = fuiItem_RoomChat.AddComponent<FUIItem_RightChatComponent, FUIItem_RightChat>(fuiItem_RoomChat.Item_RightChat);
            fuiItem_RoomChat.state.selectedIndex = 0;
        }

        public static FUIItem_RoomChatComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            FUIItem_RoomChat item = FUIItem_RoomChat.GetFromPool(obj);
            item.Parent = parent;
            return ItemPoolComponent<FUIItem_RoomChatComponent>.GetFromPool(item);
        }

        /// <summary>
        /// isFromMe is decided by the caller; here it chooses both the state index and which bubble
        /// is filled.
        /// </summary>
        public void SetData(M_ChatMessage_TimeStamp msgs, bool isFromMe, int index, FairyGUI.GList list)
        {
            // The sender id is forwarded to the left bubble only, where it becomes the id used by
            // the floating menu.
            AccountId = msgs.ChatMessage.ChatUserInfo.Id;

            // Index 2 shows the right bubble and 1 the left bubble.
            fuiItem_RoomChat.state.selectedIndex = isFromMe ? 2 : 1;
            
            if (isFromMe)
            {
                // Height is read after SetData fills the bubble, so it follows the new text's
                // layout.
                RightChatItemComponent.SetData(msgs.ChatMessage, index, list);
                Height = RightChatItemComponent.Height;
            }
            else
            {
                LeftChatItemComponent.SetData(msgs.ChatMessage, AccountId, index, list);
                // The left bubble's Height already includes its 18 of spacing.
                Height = LeftChatItemComponent.Height;
            }
        }
        /// <summary>
        /// The guard stops a repeat call from reaching fields that were already nulled. The view
        /// and both bubbles are disposed after base.Dispose.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            fuiItem_RoomChat.Dispose();
            fuiItem_RoomChat = null;

            LeftChatItemComponent.Dispose();
            LeftChatItemComponent = null;

            RightChatItemComponent.Dispose();
            RightChatItemComponent = null;
        }
    }
}
