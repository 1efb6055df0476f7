/*
 * Controls one row of the friend-apply virtual list. GetFromPool sets the item view's parent and
 * returns its pooled row component. Awake creates the shared player-info sub-component and wires
 * the accept and refuse buttons. SetData runs on every render and rebinds Info, so the buttons
 * always act on the player last rendered into this recycled row.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_ApplyPlayerComponentAwakeSystem : AwakeSystem<FUIItem_ApplyPlayerComponent>
    {
        public override void Awake(FUIItem_ApplyPlayerComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// UI_Item_ApplyPlayer
    /// </summary>
    public class FUIItem_ApplyPlayerComponent : ItemPoolComponent<FUIItem_ApplyPlayerComponent>
    {
        private FUIItem_ApplyPlayer item_ApplyPlayer;

        private FUICommonPlayerItemComponent playerItem;

        public M_Role_Base_Info Info { get; set; }

        public void Awake()
        {
            item_ApplyPlayer = GetParent<FUIItem_ApplyPlayer>();
            // The common player-info display is taken from its own pool, bound to the PlayerInfo
            // sub-view, with this row as its parent.
            playerItem = FUICommonPlayerItemComponent.GetFromPool(item_ApplyPlayer.PlayerInfo.self, this);

            item_ApplyPlayer.Btn_Refuse.onClick.Add(OnClickRefuseButton);
            item_ApplyPlayer.Btn_Accept.onClick.Add(OnClickAcceptButton);
        }

        public static FUIItem_ApplyPlayerComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_ApplyPlayer item_ApplyPlayer = FUIItem_ApplyPlayer.GetFromPool(gObject);
            // The item view's Parent becomes the owning list component before the pooled row
            // component is looked up.
            item_ApplyPlayer.Parent = parent;
            return ItemPoolComponent<FUIItem_ApplyPlayerComponent>.GetFromPool(item_ApplyPlayer);
        }

        public void SetData(M_Role_Base_Info info, int index, GList gList)
        {
            Info = info;
            playerItem.SetCommonPlayerInfoForVirtualList(Info, index, gList);
            // With PlayerState 0 the real presence shows: Postion 0 gives controller page 1 and
            // the offline-time text, and any other Postion gives page 0 and the online text. Any
            // nonzero PlayerState gives page 1 and the anonymous text, whatever the Postion.
            if (Info.PlayerState == 0)
            {
                item_ApplyPlayer.State.selectedIndex = info.Postion == 0 ? 1 : 0;
                if (info.Postion == 0)
                {
                    item_ApplyPlayer.Online.text = Friend_Helper.GetOffLineTime(info.OfflineTimeStamp);
                }
                else
                {
                    item_ApplyPlayer.Online.text = FriendLanguageId.OnLine;
                }
            }
            else
            {
                item_ApplyPlayer.State.selectedIndex = 1;
                item_ApplyPlayer.Online.text = FriendLanguageId.Anonym;
            }
        }

        public void OnClickRefuseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The refuse button sends 2 and the accept button sends 1, both for the row's current
            // Info, and neither request is awaited.
            Friend_Helper.RequestOperationFriendApplyAsync(2, Info).Coroutine();
        }

        public void OnClickAcceptButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Friend_Helper.RequestOperationFriendApplyAsync(1, Info).Coroutine();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The base disposal runs first, then the player-info sub-component is disposed and the
            // reference cleared.
            base.Dispose();

            playerItem.Dispose();
            playerItem = null;
        }
    }
}
