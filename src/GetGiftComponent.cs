/*
 * Renders received gifts into a virtual list straight from the shared GiveGiftHelper.GetGiftList,
 * and removes an entry once it has been handled. That list is read on every refresh and render, so
 * it must be non-null whenever either one runs.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 领取记录组件
    /// </summary>
    [ObjectSystem]
    public class GetGiftComponentAwakeSystem : AwakeSystem<GetGiftComponent, FUIGetGift_Center>
    {
        public override void Awake(GetGiftComponent self, FUIGetGift_Center main)
        {
            self.Awake(main);
        }
    }

    public class GetGiftComponent : Component
    {
        private FUIGetGift_Center main;

        public void Awake(FUIGetGift_Center main)
        {
            this.main = main;
            // Virtual mode creates only the visible item objects, and the renderer fills them by
            // index on demand.
            this.main.GiftList.SetVirtual();
        }

        /// <summary>
        /// 刷新领取礼物界面
        /// </summary>
        public void RefreshGetGiftView()
        {
            this.main.GiftList.itemRenderer = this.RenderGetGiftListItem;
            // Setting numItems triggers rendering, which is why itemRenderer is assigned first.
            this.main.GiftList.numItems = GiveGiftHelper.GetGiftList.Count;
            this.main.GiftList.scrollPane.ScrollTop();
            this.main.No_Gift.Visible = GiveGiftHelper.GetGiftList.Count <= 0;
        }

        /// <summary>
        /// 领取记录滚动项渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        private void RenderGetGiftListItem(int index, GObject obj)
        {
            // Pulls a pooled item component for this object and fills it with the record at the
            // same index.
            FUIItem_GetGiftComponent.GetFromPool(obj, this).SetData(GiveGiftHelper.GetGiftList[index], index, this.main.GiftList);
        }

        /// <summary>
        /// 移除领取记录刷新数据
        /// </summary>
        /// <param name="record"></param>
        public void RefreshListData(Largess_Record record)
        {
            for (var i = 0; i < GiveGiftHelper.GetGiftList.Count; i++)
            {
                var listItem = GiveGiftHelper.GetGiftList[i];
                // Only the first record with a matching Id is removed. If none matches, the list
                // is unchanged but the red dot and the view still refresh.
                if (listItem.Id == record.Id)
                {
                    GiveGiftHelper.GetGiftList.Remove(listItem);
                    break;
                }
            }
            Game.Scene.GetComponent<RedDotComponent>().RequestRedDot("GiveGift");

            this.RefreshGetGiftView();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Releases the pooled item components the renderer created.
            ItemPoolComponent<FUIItem_GetGiftComponent>.DisposePool();
        }
    }
}
