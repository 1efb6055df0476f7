/*
 * Drives the room chat tab inside FUIChat. It turns ChatRoomList into a virtual list whose
 * renderer builds pooled room chat cells from ChatHelper.RoomChatList. It also keeps a bubble
 * toggle saved in player prefs and a red dot for unread room messages. Awake wires the list and
 * the toggle, then loads the saved toggle value. OpenRoomChat clears the red dot and redraws the
 * list. Dispose also clears the shared pool of room chat cells.
 */
using UnityEngine;
using ETModel;


namespace ETHotfix
{
	[ObjectSystem]
	public class RoomChatComponentAwakeSystem : AwakeSystem<RoomChatComponent>
	{
		public override void Awake(RoomChatComponent self)
		{            
            self.Awake();
		}
	}
    public class RoomChatComponent : Component
    {
        private FUIChat fuiChat;
        /// <summary>
        /// True when the room has an unread message; RefreshRedDot sets it.
        /// </summary>
        public bool isHaveNoRedMsg;

        public bool isOpenRoomBubble
        {
            get
            {
                return fuiChat.Btn_Bubble.selected;
            }
            set
            {
                fuiChat.Btn_Bubble.selected = value;
            }
        }
        public void Awake()
        {
            fuiChat = this.GetParent<FUIChat>();
            fuiChat.ChatRoomList.SetVirtual();
            fuiChat.ChatRoomList.itemRenderer = RenderListItem;
            isHaveNoRedMsg = false;
            fuiChat.Btn_Bubble.onChanged.Add(OnChangeOpenBubbleButton);
            LoadPrefsData();
        }

        public void LoadPrefsData()
        {
            // Uses true when no value has been saved yet. Setting the property moves the button,
            // which can fire the change handler and save the value again.
            isOpenRoomBubble = Game.Scene.GetComponent<PlayerPrefsComponent>().Load("BoolOpenChatBubble", true);
        }

        public void OnChangeOpenBubbleButton()
        {
            Game.Scene.GetComponent<PlayerPrefsComponent>().Save("BoolOpenChatBubble", isOpenRoomBubble);
        }

        public void OpenRoomChat()
        {
            RefreshRedDot(false);

            RefreshList(false);
        }
        public void RefreshRedDot(bool isHaveRedDot)
        {
            isHaveNoRedMsg = isHaveRedDot;
            // The global dot is lit when ChatHelper reports one, or when the room has unread
            // messages while bubbles are off.
            Game.EventSystem.Run("RefrshChatRedDot", ChatHelper.GetRedDotState() || (isHaveNoRedMsg && !isOpenRoomBubble));
            // For example, unread with bubbles off gives index 1; with bubbles on, or with nothing
            // unread, it gives 0.
            fuiChat.Btn_Room.RedDotControl.selectedIndex = ((!isHaveRedDot || isOpenRoomBubble ) ? 0 : 1);
        }
        public void RefreshList(bool isAddMsg)
        {
            // Setting numItems on the virtual list makes FairyGUI call RenderListItem for the rows
            // it shows.
            fuiChat.ChatRoomList.numItems = ChatHelper.RoomChatList.Count;
            // Scrolling is animated only when a message was just added; opening the tab jumps
            // straight to the bottom.
            fuiChat.ChatRoomList.scrollPane.ScrollBottom(isAddMsg);
        }
        private void RenderListItem(int index, FairyGUI.GObject obj)
        {
            M_ChatMessage_TimeStamp msgs = ChatHelper.RoomChatList[index];
            bool isFromMe = msgs.ChatMessage.ChatUserInfo.Id == UserInfoComponent.Instance.UserInfo.NPlayerId;
            // Each rendered row gets a pooled cell for that list object, parented to this
            // component. The row index is passed along for the icon request.
            FUIItem_RoomChatComponent.GetFromPool(obj, this).SetData(msgs, isFromMe, index, fuiChat.ChatRoomList);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Runs after base.Dispose and releases every pooled room chat cell.
            ItemPoolComponent<FUIItem_RoomChatComponent>.DisposePool();
        }
    }
}
