/*
 * Shows gift records newest first in a virtual list. Each refresh copies the incoming records,
 * sorts the copy by CreateTime descending and re-renders from it. The renderer is bound once in
 * Awake because the list has a single data source.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 赠送记录组件
    /// </summary>
    [ObjectSystem]
    public class GiveGiftRecordComponentAwakeSystem : AwakeSystem<GiveGiftRecordComponent, FUIRecord_Center>
    {

        public override void Awake(GiveGiftRecordComponent self, FUIRecord_Center main)
        {
            self.Awake(main);
        }
    }

    public class GiveGiftRecordComponent : Component
    {
        private FUIRecord_Center main;
        private List<Largess_Record> recordList;

        public void Awake(FUIRecord_Center main)
        {
            this.main = main;
            this.recordList = new List<Largess_Record>();
            this.main.RecordList.SetVirtual();
            this.main.RecordList.itemRenderer = this.RenderRecordListItem;
        }

        /// <summary>
        /// 刷新赠送记录滚动列表
        /// </summary>
        /// <param name="recordList"></param>
        public void RefreshRecordView(IList<Largess_Record> recordList)
        {
            // ToList makes a copy, so sorting never reorders the caller's list.
            this.recordList = this.SortRecord(recordList.ToList());
            this.main.RecordList.numItems = this.recordList.Count;
            this.main.RecordList.scrollPane.ScrollTop();
            this.main.No_Record.Visible = recordList.Count <= 0;
        }

        /// <summary>
        /// 数据排序
        /// </summary>
        /// <param name="recordList"></param>
        /// <returns></returns>
        private List<Largess_Record> SortRecord(List<Largess_Record> recordList)
        {
            // Bubble sort by CreateTime, descending: times 5, 9, 7 become 9, 7, 5. Swaps happen
            // only when the earlier time is strictly smaller, so equal times keep their incoming
            // order. The cost grows with the square of the record count.
            for (int i = 0; i < recordList.Count - 1; i++)
            {
                for (int j = 0; j < recordList.Count - 1 - i; j++)
                {
                    if (recordList[j].CreateTime < recordList[j + 1].CreateTime)
                    {
                        var temp = recordList[j];
                        recordList[j] = recordList[j + 1];
                        recordList[j + 1] = temp;
                    }
                }
            }
            return recordList;
        }

        /// <summary>
        /// 赠送记录滚动项渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        private void RenderRecordListItem(int index, GObject obj)
        {
            // The index maps straight into the sorted list, which must be the same list numItems
            // was set from.
            FUIItem_RecordComponent.GetFromPool(obj, this).SetData(this.recordList[index], index, this.main.RecordList);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Drops the record list and releases the pooled item components after the base
            // dispose.
            this.recordList?.Clear();
            this.recordList = null;
            ItemPoolComponent<FUIItem_RecordComponent>.DisposePool();
        }
    }
}
