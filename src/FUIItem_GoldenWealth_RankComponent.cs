/*
 * Drives one row of the golden wealth ranking list, showing a player, when the win happened, which
 * cannon was used, the winnings and the multiplier. Rows come from a pool through GetFromPool,
 * which parents the pooled FUI item to the caller. Awake caches the row and a pooled player-info
 * sub-item. SetData converts each field of an M_GoldenWealth_Item through GoldenWealthHelper or
 * GoldHelper into text or an image url.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_GoldenWealth_RankComponentAwakeSystem : AwakeSystem<FUIItem_GoldenWealth_RankComponent>
    {
        public override void Awake(FUIItem_GoldenWealth_RankComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_GoldenWealth_RankComponent : ItemPoolComponent<FUIItem_GoldenWealth_RankComponent>
    {
        private FUIItem_GoldenWealth_Rank item;
        
        /// <summary>
        /// 角色信息
        /// </summary>
        private FUICommonPlayerItemComponent playerItem;

        public void Awake()
        {
            item = this.GetParent<FUIItem_GoldenWealth_Rank>();
            playerItem = FUICommonPlayerItemComponent.GetFromPool(item.PlayerItem.self, this);
        }

        public static FUIItem_GoldenWealth_RankComponent GetFromPool(FairyGUI.GObject gObject, Component parent)
        {
            FUIItem_GoldenWealth_Rank iteGiveGift = FUIItem_GoldenWealth_Rank.GetFromPool(gObject);
            iteGiveGift.Parent = parent;
            return
                ItemPoolComponent<FUIItem_GoldenWealth_RankComponent>.GetFromPool(iteGiveGift);
        }



        public void SetData(M_GoldenWealth_Item info,int index, FairyGUI.GList list)
        {
            // Uses the rank variant of the player display rather than the plain one that the other
            // list rows use.
            playerItem.SetCommonPlayerInfoForVirtualList_Rank(info.Player, index, list);
            item.Time.text = GoldenWealthHelper.GetTime(info.TimeStamp);
            // JPType selects an image by url rather than setting text.
            item.cannon.url = GoldenWealthHelper.GetCannonType(info.JPType);
            GoldHelper.SetGold(item.Gold, info.WinScore);
            // GoldenWealthCount is turned into the ratio text by the helper.
            item.ratio.text = GoldenWealthHelper.GetRatio(info.GoldenWealthCount);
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
