/*
 * Drives one row in a pooled list of players who can receive a gift. GetFromPool parents a pooled
 * FUI item to the caller and returns its component. Awake caches the row, a pooled player-info
 * sub-item and the button handler. SetData binds a player for each list index and keeps it in
 * localInfo, which the button passes to the gift confirmation view.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_GiveGiftPlayerComponentAwakeSystem : AwakeSystem<FUIItem_GiveGiftPlayerComponent>
    {
        public override void Awake(FUIItem_GiveGiftPlayerComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_GiveGiftPlayerComponent:ItemPoolComponent<FUIItem_GiveGiftPlayerComponent>
    {
        private FUIItem_GiveGiftPlayer fuiGiveGiftPlayer;

        private FUICommonPlayerItemComponent playerItem;

        /// <summary>
        /// Holds the last player bound by SetData; the click handler reads it, so SetData must run
        /// before the button is used.
        /// </summary>
        private M_Role_Base_Info localInfo;

        public void Awake()
        {
            fuiGiveGiftPlayer = this.GetParent<FUIItem_GiveGiftPlayer>();
            playerItem = FUICommonPlayerItemComponent.GetFromPool(fuiGiveGiftPlayer.PlayerInfo.self, this);
            fuiGiveGiftPlayer.Btn_GiveGift.onClick.Add(OnClickItem);
        }

        public static FUIItem_GiveGiftPlayerComponent GetFromPool(FairyGUI.GObject gObject, Component parent)
        {
            FUIItem_GiveGiftPlayer iteGiveGift = FUIItem_GiveGiftPlayer.GetFromPool(gObject);
            iteGiveGift.Parent = parent;
            return
                ItemPoolComponent<FUIItem_GiveGiftPlayerComponent>.GetFromPool(iteGiveGift);
        }

        public void SetData(M_Role_Base_Info info,int index,FairyGUI.GList list)
        {
            localInfo = info;
            // The row object is named after the player id, so id 1024 gives the name "1024".
            fuiGiveGiftPlayer.Name = info.Id.ToString();
            playerItem.SetCommonPlayerInfoForVirtualList(info, index, list);
        }

        private void OnClickItem()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Opens the confirmation view for whichever player this row currently shows.
            Game.Scene.GetComponent<FUIGiveGiftSureComponent>().ShowView(localInfo);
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
            fuiGiveGiftPlayer.Dispose();
            fuiGiveGiftPlayer = null;
            localInfo = null;
        }
    }
}
