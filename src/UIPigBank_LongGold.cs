/*
 * Keeps one long-gold item per child of the view and starts them from the scroll columns. Each
 * column's ScrollGoldForLongGold callback calls Start with its column number, which also serves as
 * the item index. Column 0 never starts an item. GetCanStop reports whether items 1 to 4 all allow
 * stopping.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPigBank_LongGoldComponentAwakeSystem : AwakeSystem<FUIPigBank_LongGoldComponent, FUIPigBank_LongGold, FUIPigBank_ScrollComponent>   // 定义方法 AwakeSystem new处理
    {
        public override void Awake(FUIPigBank_LongGoldComponent self, FUIPigBank_LongGold a, FUIPigBank_ScrollComponent b)
        {
            self.Awake(a, b);
        }
    }

    public class FUIPigBank_LongGoldComponent : Component
    {
        /// <summary>
        /// Filled in child order, so item i belongs to column i.
        /// </summary>
        private List<FUIItem_PigBank_LongGoldComponent> items;
        private FUIPigBank_ScrollColumnComponent[] slotsScrollColumns;

        public void Awake(FUIPigBank_LongGold main, FUIPigBank_ScrollComponent _ScrollComponent)
        {
            this.slotsScrollColumns = _ScrollComponent.GetColumns();
            this.items = new List<FUIItem_PigBank_LongGoldComponent>();
            for (int i = 0; i < main.self.numChildren; i++)
                this.items.Add(FUIItem_PigBank_LongGoldComponent.GetFromPool(main.self.GetChildAt(i), this));
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {             
                //滑动监听
                slotsScrollColumns[i].ScrollGoldForLongGold = (cloumn) =>
                {
                    this.Start(cloumn);
                };
            } 
        }

        /// <summary>
        /// Column 0 is ignored, so item 0 is never started here.
        /// </summary>
        public void Start(int cloumn)
        {  
            if(cloumn!=0)
            items[cloumn].Start();
        }

        /// <summary>
        /// Returns true only when items 1 through 4 all allow stopping, and stops at the first that
        /// does not; item 0 is not checked, and at least five items are needed.
        /// </summary>
        public bool GetCanStop()
        {
            bool can = true;
            for(int i = 1; i < 5; i++)
            {
                if (!items[i].IsCanStop())
                {
                    can = false;
                    break;
                }
            }
            return can;
        }

        public FUIItem_PigBank_LongGoldComponent GetItem(int cloumn)
        {
            // The column is used directly as a list index.
            return items[cloumn];
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();
            // Disposes every item and clears the list after base disposal.
            foreach (FUIItem_PigBank_LongGoldComponent item in items)
                item.Dispose();
            items = null;
        }
    }
}
