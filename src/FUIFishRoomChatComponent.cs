/*
 * Shows chat bubbles for up to four seats in a room. Awake builds the window and wraps each child
 * of the view in a pooled bubble component, each cleared to account 0 so it starts hidden.
 * SelfJoin decides from the local player's seat whether seat order is mirrored, then registers the
 * local player; Join and Level map a seat to a bubble, with a fixed remap when mirrored. PlayMsg
 * sends a message to each bubble whose account matches the sender, but only while room bubbles are
 * switched on in the chat component. Dispose releases the bubble pool before the window.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFishRoomChatComponentAwakeSystem : AwakeSystem<FUIFishRoomChatComponent>
    {
        public override void Awake(FUIFishRoomChatComponent self)
        {
            self.Awake();
        }
    }
    public class FUIFishRoomChatComponent : WindowComponent
    {
        private FUIFishRoomChat roomChat;

        /// <summary>
        /// Set by SelfJoin and read by Join and Level, so SelfJoin must run before other players'
        /// seats are mapped.
        /// </summary>
        private bool isNeedReversal = false;
        
        private FUIItem_BubbleChatComponent[] Item_Bubbles;

        public void Awake()
        {
            CreateView();
            // Four bubble slots; the loop below fills one entry per child of the view, in child
            // order.
            Item_Bubbles = new FUIItem_BubbleChatComponent[4];
            for (int i = 0; i < roomChat.self.numChildren; i++)
            {
                Item_Bubbles[i] = FUIItem_BubbleChatComponent.GetFromPool(roomChat.self.GetChildAt(i), roomChat);
                // Account 0 hides the bubble until a player is assigned to that seat.
                Item_Bubbles[i].InitData(0);
            }
        }

        private void CreateView()
        {
            FUIComponent fui = Game.Scene.GetComponent<FUIComponent>();
            roomChat = FUIFishRoomChat.CreateInstance();
            roomChat.Name = "##FishRoomChat"; //便于做静态代码检查
            roomChat.MakeFullScreenAndCenter();
            Window = roomChat.AddComponent<FUIWindowComponent>();
            IsModel = false;
            SortingOrder = 0;
            fui.Add(roomChat, false);
        }

        public void SelfJoin(EPlayerPosition pos)
        {
            // Any seat value above 1 turns on the mirrored mapping; it is set before Join so the
            // local player's own bubble is already remapped.
            isNeedReversal = (int)pos > 1;
            Join(pos,UserInfoComponent.Instance.UserInfo.NPlayerId);
            this.Show();
        }

        public void Join( EPlayerPosition pos,long accountId )
        {
            // Mirrored mapping: left_bottom goes to bubble 2, right_bottom to 3, right_up to 0 and
            // left_up to 1; other seat values are ignored. Unmirrored, the seat's enum value is
            // used directly as the bubble index.
            if (isNeedReversal)
            {
                switch ( pos )
                {   
                    case EPlayerPosition.left_bottom:
                        Item_Bubbles[2].InitData(accountId);
                        break;
                    case EPlayerPosition.right_bottom:
                        Item_Bubbles[3].InitData(accountId);
                        break;
                    case EPlayerPosition.right_up:
                        Item_Bubbles[0].InitData(accountId);
                        break;
                    case EPlayerPosition.left_up:
                        Item_Bubbles[1].InitData(accountId);
                        break;
                }
            }
            else
            {
                Item_Bubbles[(int)pos].InitData(accountId);
            }
        }
        /// <summary>
        /// Clears the seat's bubble, using the same mapping as Join, unless isKeepPos is true; a
        /// kept seat keeps its account, so later messages from that player still show.
        /// </summary>
        public void Level( EPlayerPosition pos, bool isKeepPos)
        {
            //清空
            if (!isKeepPos)
            {
                if (isNeedReversal)
                {
                    switch ( pos )
                    {
                        case EPlayerPosition.left_bottom:
                            Item_Bubbles[2].InitData(0);
                            break;
                        case EPlayerPosition.right_bottom:
                            Item_Bubbles[3].InitData(0);
                            break;
                        case EPlayerPosition.right_up:
                            Item_Bubbles[0].InitData(0);
                            break;
                        case EPlayerPosition.left_up:
                            Item_Bubbles[1].InitData(0);
                            break;
                    }
                }
                else
                {
                    Item_Bubbles[(int)pos].InitData(0);
                }
            }
        }
        
        public void PlayMsg(string content,long playerId)
        {
            // The room-bubble switch lives on the chat component's roomChatComponent; when it is
            // off, messages are dropped here.
            if (Game.Scene.GetComponent<FUIChatComponent>().roomChatComponent.isOpenRoomBubble)
            {
                for (int i = 0; i < Item_Bubbles.Length; i++)
                {
                    // Every bubble with a matching account plays the message, not just the first.
                    if (Item_Bubbles[i].AccountId == playerId)
                    {
                        Item_Bubbles[i].PlayMsg(content);
                    }
                }
            }
        }
        
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // The shared bubble pool is released before the window itself is disposed.
            ItemPoolComponent<FUIItem_BubbleChatComponent>.DisposePool();
            base.Dispose();
        }
    }
}
