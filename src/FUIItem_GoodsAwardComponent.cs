/*
 * Pooled row for the reward list. GetFromPool takes a list GObject, wraps it as a
 * FUIItem_GoodsAward parented to the calling window component, and fetches a pooled component for
 * it; that component's Awake caches the item. SetData then fills the row from one M_Reward.
 */
using System;
using FairyGUI;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_GoodsAwardComponentAwakeSystem : AwakeSystem<FUIItem_GoodsAwardComponent>
    {
        public override void Awake(FUIItem_GoodsAwardComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_GoodsAwardComponent : ItemPoolComponent<FUIItem_GoodsAwardComponent>
    {
        private FUIItem_GoodsAward awardItem;
        public void Awake()
        {
            this.awardItem = this.GetParent<FUIItem_GoodsAward>();
        }

        public static FUIItem_GoodsAwardComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_GoodsAward awardItem = FUIItem_GoodsAward.GetFromPool(gObject);
            awardItem.Parent = parent;
            return ItemPoolComponent<FUIItem_GoodsAwardComponent>.GetFromPool(awardItem);
        }

        public void SetData(M_Reward rewardInfo)
        {
            // The goods controller page is chosen by the enum's name, so each EGoodType value
            // needs a page with the same name.
            this.awardItem.goodsType.selectedPage = rewardInfo.Type.ToString();
            this.awardItem.countText.text= GoldHelper.ToCommasNumber(rewardInfo.DiffValue); ;
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            // The wrapped view item is disposed together with the component.
            this.awardItem.Dispose();
            this.awardItem = null;
        }
    }
}
