/*
 * Connects a set of animated item views to a reel scroll component and drives them from its
 * callbacks. Awake flattens the view's two-level child tree into one list, so that index
 * column*3+row addresses an item when every child holds three items. It then hooks each column's
 * ScrollAnim callback to UpdateY, and the scroll component's PlayAnim and StopAnim callbacks to
 * PlayWin and StopWin. SetResult and Reload map the card codes from SlotsPigBankHelper.Transform
 * onto the items in the same flat order.
 */
using DG.Tweening;
using FairyGUI;
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBank_Anim_MainComponentAwakeSystem : AwakeSystem<FUIPigBank_Anim_MainComponent, FUIPigBank_Anim_Main, FUIPigBank_ScrollComponent>   // 定义方法 AwakeSystem new处理
    {
        /// <summary>
        /// Passes the view and the scroll component given at creation on to the component's own
        /// Awake.
        /// </summary>
        public override void Awake(FUIPigBank_Anim_MainComponent self, FUIPigBank_Anim_Main a, FUIPigBank_ScrollComponent b)
        {
            self.Awake( a, b);
        }
    }


    public class FUIPigBank_Anim_MainComponent : Component
    {
        /// <summary>
        /// Column controllers taken from the scroll component; a column's position in this array is
        /// the column number used in the items index arithmetic.
        /// </summary>
        private FUIPigBank_ScrollColumnComponent[] slotsScrollColumns;
        /// <summary>
        /// Filled child by child and then grandchild by grandchild; with three grandchildren per
        /// child, child 1 grandchild 2 lands at index 5, matching column*3+index below.
        /// </summary>
        private List<FUIItem_PigBank_AnimComponent> items;
        public void Awake(FUIPigBank_Anim_Main component, FUIPigBank_ScrollComponent _ScrollComponent)
        {
            this.slotsScrollColumns = _ScrollComponent.GetColumns();

            this.items = new List<FUIItem_PigBank_AnimComponent>();
            for (int i = 0; i < component.self.numChildren; i++)
                for (int j = 0; j < component.self.GetChildAt(i).asCom.numChildren; j++)
                    this.items.Add(FUIItem_PigBank_AnimComponent.GetFromPool(component.self.GetChildAt(i).asCom.GetChildAt(j), this));
            // Items are reset as soon as they exist, before any scroll callback can reach UpdateY.
            Reset();
            for(int i = 0; i < slotsScrollColumns.Length; i++)
            {
                //滑动监听
                slotsScrollColumns[i].ScrollAnim = (cloumn, index, Y) =>
                {
                    this.UpdateY(cloumn, index, Y);
                };
            }
            // The list passed in holds flat item indices, not card codes.
            _ScrollComponent.PlayAnim = (result) =>
            {   
                PlayWin(result);
            };
            _ScrollComponent.StopAnim = () =>
            {
                StopWin();
            };
        }

        public void Reset()
        {         
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Reset();
            }
        }

        /// <summary>
        /// Item i receives entry i of the transformed list, so that list needs at least items.Count
        /// entries.
        /// </summary>
        public void SetResult(IList<int> result)
        {
            var result_3 = SlotsPigBankHelper.Transform(result);
            for (int i = 0; i < items.Count; i++)
            {
                items[i].SetData((E_PigBank_CardType)result_3[i]);
            }
        }
        public void Reload(IList<int> result)
        {
            var result_3 = SlotsPigBankHelper.Transform(result);
            for (int i = 0; i < items.Count; i++)
            {
                items[i].SetData((E_PigBank_CardType)result_3[i]);
                // The typed SetData is followed by the parameterless one on every item.
                items[i].SetData();
            }

            // Assumes five columns of three rows. A row j is hidden when the column type's
            // ThreeGoldDic set contains j+3; for example, if column 2's set holds 4, row 1 is
            // hidden, which is items[7].
            for (int i = 0; i < 5; i++)
            {
                var dic = SlotsPigBankHelper.ThreeGoldDic[slotsScrollColumns[i].type];
                for(int j= 0; j < 3; j++)
                {
                    if (dic.Contains(j + 3))
                    {
                        items[i * 3 + j].self.visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same j+3 rule as Reload, so hidden rows are not moved. For example, column 1
        /// and index 2 with a set lacking 5 refresh items[5] and place it at pos.
        /// </summary>
        public void UpdateY(int cloumn, int index, float pos)
        {
            if (!SlotsPigBankHelper.ThreeGoldDic[slotsScrollColumns[cloumn].type].Contains(index + 3))
            {
                items[cloumn * 3 + index].SetData();
                items[cloumn * 3 + index].Y = pos;
            }
        }

        /// <summary>
        /// Tweens the three items of one column to 100 units below their stored Y value over 0.3
        /// seconds with a QuartOut ease.
        /// </summary>
        public void SetData(int index)
        {
            for (int i = 0; i < 3; i++)
            {
                items[index * 3 + i].self.TweenMoveY(items[index * 3 + i].Y - 100, .3f).SetEase(EaseType.QuartOut);
            }
        }

        public void PlayWin(List<int> result)
        {
            for (int i = 0; i < result.Count; i++)
            {
                items[result[i]].PlayWin();
            }
        }

        /// <summary>
        /// Every item is stopped, not only those that played.
        /// </summary>
        public void StopWin()
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i].StopWin();
            }
        }

        /// <summary>
        /// Shuts down the item pool before base disposal, then disposes every column and item and
        /// clears both fields, so a second call returns early through IsDisposed.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            ItemPoolComponent<FUIItem_PigBank_AnimComponent>.DisposePool();
            base.Dispose();

            foreach (FUIPigBank_ScrollColumnComponent column in slotsScrollColumns)
                column.Dispose();
            slotsScrollColumns = null;

            foreach (FUIItem_PigBank_AnimComponent item in items)
                item.Dispose();
            items = null;
        }
    }
}
