/*
 * Controls one search-result row, built from an M_Role_Info that carries the base info plus a
 * FriendState. Rows come from a pool through GetFromPool, and Awake wires the add, give-gift and
 * chat buttons. SetData uses the non-list SetCommonPlayerInfo, stores BaseInfo as Info for the
 * handlers, and lets FriendState decide both how much presence detail to show and which
 * FriendControl page to show.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_SearchPlayerComponentAwakeSystem : AwakeSystem<FUIItem_SearchPlayerComponent>
    {
        public override void Awake(FUIItem_SearchPlayerComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// UI_Item_SearchPlayer
    /// </summary>
    public class FUIItem_SearchPlayerComponent : ItemPoolComponent<FUIItem_SearchPlayerComponent>
    {
        private FUIItem_SearchPlayer item_SearchPlayer;
        private FUICommonPlayerItemComponent playerItem;

        public M_Role_Base_Info Info { get; set; }

        public void Awake()
        {
            item_SearchPlayer = GetParent<FUIItem_SearchPlayer>();
            playerItem = FUICommonPlayerItemComponent.GetFromPool(item_SearchPlayer.PlayerInfo.self, this);

            item_SearchPlayer.Btn_Add.onClick.Add(OnClickAddButton);
            item_SearchPlayer.Btn_GiveGift.onClick.Add(OnClickGiveGiftButton);
            item_SearchPlayer.Btn_Chat.onClick.Add(OnClickChatButton);
        }

        public static FUIItem_SearchPlayerComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_SearchPlayer item_SearchPlayer = FUIItem_SearchPlayer.GetFromPool(gObject);
            item_SearchPlayer.Parent = parent;
            return ItemPoolComponent<FUIItem_SearchPlayerComponent>.GetFromPool(item_SearchPlayer);
        }

        public void SetData(M_Role_Info info)
        {
            // The handlers act on this stored base info, not on the full M_Role_Info.
            Info = info.BaseInfo;

            if (WebConfigComponent.Instance.WebConfig.GiveGift == 0 && UserInfoComponent.Instance.GetIsShowGiveGift())
            {
                item_SearchPlayer.Btn_GiveGift.visible = true;
            }
            else
            {
                item_SearchPlayer.Btn_GiveGift.visible = false;
            }

            playerItem.SetCommonPlayerInfo(info.BaseInfo);
            // With PlayerState 0, Postion 0 shows the offline time. For a nonzero Postion, the
            // detailed lobby or game text appears only when FriendState is 2; any other
            // FriendState shows just the generic online text. For example, Postion 3 gives the
            // game text with FriendState 2 but only the online text with FriendState 0.
            if (Info.PlayerState == 0)
            {
                item_SearchPlayer.State.selectedIndex = info.BaseInfo.Postion != 0 ? 0 : 1;

                if (Info.Postion == 0)
                {
                    item_SearchPlayer.Online.text = Friend_Helper.GetOffLineTime(Info.OfflineTimeStamp);
                }
                if (info.FriendState == 2)
                {
                    if (Info.Postion == 1)
                    {
                        item_SearchPlayer.Online.text = FriendLanguageId.Lobby;
                    }
                    if (Info.Postion > 1)
                    {
                        item_SearchPlayer.Online.text = Friend_Helper.GetInGameInfo(Info.Postion);
                    }
                }
                else
                {
                    if (Info.Postion != 0)
                    {
                        item_SearchPlayer.Online.text = FriendLanguageId.OnLine;
                    }
                }
            }
            else
            {
                // A nonzero PlayerState shows the anonymous text on page 1, whatever the Postion
                // or FriendState.
                item_SearchPlayer.State.selectedIndex = 1;
                item_SearchPlayer.Online.text = FriendLanguageId.Anonym;
            }

            // FriendState 0 selects FriendControl page 0, and any other value selects page 1.
            item_SearchPlayer.FriendControl.selectedIndex = info.FriendState == 0 ? 0 : 1;
        }

        public void OnClickAddButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Sends a friend application by the player's Id without waiting for the result.
            Friend_Helper.RequestApplyAddFriendAsync(Info.Id).Coroutine();
        }

        public void OnClickGiveGiftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIGiveGiftSureComponent>().ShowView(Info);
        }

        public void OnClickChatButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Hides the friend window through the event system, then jumps to chat only if a chat
            // component exists.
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

            playerItem.Dispose();
            playerItem = null;
        }
    }
}
