/*
 * Controls one row of the black-list virtual list. Rows come from a pool through GetFromPool, and
 * Awake creates the shared player-info sub-component and wires the remove button. SetData runs on
 * every render and stores the player in the private Info field, which the remove handler uses.
 * Presence follows the same rule as the apply row: PlayerState 0 shows offline time or the online
 * text depending on Postion, and any other state shows the anonymous text.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_BlackPlayerComponentAwakeSystem : AwakeSystem<FUIItem_BlackPlayerComponent>
    {
        public override void Awake(FUIItem_BlackPlayerComponent self)
        {
            self.Awake();
        }
    }




    /// <summary>
    /// FUIItem_BlackPlayer
    /// </summary>
    public class FUIItem_BlackPlayerComponent : ItemPoolComponent<FUIItem_BlackPlayerComponent>
    {
        private FUIItem_BlackPlayer item_BlackPlayer;

        private FUICommonPlayerItemComponent playerItem;

        /// <summary>
        /// Rebound on every render, so it always holds the player last drawn into this recycled
        /// row.
        /// </summary>
        private M_Role_Base_Info Info;

        public long AccountId { get; set; }

        public void Awake()
        {
            item_BlackPlayer = GetParent<FUIItem_BlackPlayer>();
            playerItem = FUICommonPlayerItemComponent.GetFromPool(item_BlackPlayer.PlayerInfo.self, this);

            item_BlackPlayer.Btn_Remove.onClick.Add(OnClickRemovButton);
        }

        public static FUIItem_BlackPlayerComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_BlackPlayer item_BlackPlayer = FUIItem_BlackPlayer.GetFromPool(gObject);
            item_BlackPlayer.Parent = parent;
            return ItemPoolComponent<FUIItem_BlackPlayerComponent>.GetFromPool(item_BlackPlayer);
        }

        public void SetData(M_Role_Base_Info info, int index, GList gList)
        {
            Info = info;
            playerItem.SetCommonPlayerInfoForVirtualList(info, index, gList);
            // For example, PlayerState 0 with Postion 0 gives controller page 1 and the offline
            // time, and PlayerState 1 gives page 1 and the anonymous text.
            if (Info.PlayerState == 0)
            {
                item_BlackPlayer.State.selectedIndex = info.Postion == 0 ? 1 : 0;
                if (info.Postion == 0)
                {
                    item_BlackPlayer.Online.text = Friend_Helper.GetOffLineTime(info.OfflineTimeStamp);
                }
                else
                {
                    item_BlackPlayer.Online.text = FriendLanguageId.OnLine;
                }
            }
            else
            {
                item_BlackPlayer.State.selectedIndex = 1;
                item_BlackPlayer.Online.text = FriendLanguageId.Anonym;
            }
        }

        public void OnClickRemovButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Asks Friend_Helper to remove the player currently bound to this row from the black
            // list.
            Friend_Helper.RequestRemoveBlackList(Info);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            // The player-info sub-component is disposed after the base disposal, and the reference
            // is then cleared.
            playerItem.Dispose();
            playerItem = null;
        }
    }
}
