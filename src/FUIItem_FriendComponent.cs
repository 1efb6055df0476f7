/*
 * Controls one row of the friend virtual list, with delete, give-gift and chat actions. Rows come
 * from a pool through GetFromPool, and Awake wires the three buttons once per component. SetData
 * runs on every render: it sets the gift button's visibility, rebinds Info and draws presence,
 * with more detail than the apply and black-list rows because it tells the lobby apart from a
 * game. The delete action asks for confirmation first, and chat hides the friend window before
 * switching to the chat view.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_FriendComponentAwakeSystem : AwakeSystem<FUIItem_FriendComponent>
    {
        public override void Awake(FUIItem_FriendComponent self)
        {
            self.Awake();
        }
    }

    //FUIItem_Friend
    public class FUIItem_FriendComponent : ItemPoolComponent<FUIItem_FriendComponent>
    {
        private FUIItem_Friend item_Friend;

        private FUICommonPlayerItemComponent playerItem;
        public M_Role_Base_Info Info { get; set; }

        public void Awake()
        {
            item_Friend = GetParent<FUIItem_Friend>();
            playerItem = FUICommonPlayerItemComponent.GetFromPool(item_Friend.PlayerInfo.self, this);

            item_Friend.Btn_Delete.onClick.Add(OnClickDeleteButton);
            item_Friend.Btn_GiveGift.onClick.Add(OnClickGiveGiftButton);
            item_Friend.Btn_Chat.onClick.Add(OnClickChatButton);
        }

        public static FUIItem_FriendComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_Friend item_Friend = FUIItem_Friend.GetFromPool(gObject);
            item_Friend.Parent = parent;
            return ItemPoolComponent<FUIItem_FriendComponent>.GetFromPool(item_Friend);
        }

        public void SetData(M_Role_Base_Info info, int index, GList gList)
        {
            // The gift button shows only when the web config's GiveGift is 0 and the user info
            // allows gifting. It is rechecked on every render, so recycled rows follow the current
            // settings.
            if (WebConfigComponent.Instance.WebConfig.GiveGift == 0 && UserInfoComponent.Instance.GetIsShowGiveGift())
            {
                item_Friend.Btn_GiveGift.visible = true;
            }
            else
            {
                item_Friend.Btn_GiveGift.visible = false;
            }

            Info = info;
            playerItem.SetCommonPlayerInfoForVirtualList(Info, index, gList);
            // With PlayerState 0: Postion 0 shows the offline time on page 1, Postion 1 shows the
            // lobby text on page 0, and Postion above 1 shows text built by GetInGameInfo from the
            // Postion value. For example, Postion 4 gives page 0 and that game text. Any nonzero
            // PlayerState shows the anonymous text on page 1.
            if (info.PlayerState == 0)
            {
                item_Friend.State.selectedIndex = info.Postion != 0 ? 0 : 1;

                if (info.Postion == 0)
                {
                    item_Friend.Online.text = Friend_Helper.GetOffLineTime(info.OfflineTimeStamp);
                }
                if (info.Postion == 1)
                {
                    item_Friend.Online.text = FriendLanguageId.Lobby;
                }
                if (info.Postion > 1)
                {
                    item_Friend.Online.text = Friend_Helper.GetInGameInfo(info.Postion);
                }
            }
            else
            {
                item_Friend.State.selectedIndex = 1;
                item_Friend.Online.text = FriendLanguageId.Anonym;
            }
        }

        public void OnClickDeleteButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The removal request is sent only from the confirm callback. That callback reads Info
            // when it runs, not when the dialog opens.
            FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.DeleteFriendTip(Info.Name), null,
                () =>
                {
                    Friend_Helper.RequestRemoveFriend(Info, false);
                }, true);
        }

        public void OnClickGiveGiftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIGiveGiftSureComponent>().ShowView(Info);
        }

        public void OnClickChatButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Hides the friend window through the event system before the jump. The
            // null-conditional skips the jump when no chat component is on the scene.
            Game.EventSystem.Run("HideView_Friend");
            Game.Scene.GetComponent<FUIChatComponent>()?.JumpView(Info);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Runs after the base disposal, and the reference is then cleared.
            playerItem.Dispose();
            playerItem = null;
        }




    }
}
