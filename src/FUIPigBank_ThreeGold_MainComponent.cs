/*
 * Keeps five three-gold overlays in step with the reel columns. Awake takes the scroll component's
 * columns and gives each one a pooled overlay item. It points each column's ScrollGold and
 * ScrollGoldForHide at that column's item, and hooks PlayWin to the scroll component's
 * PlayThreeGold. SetResult or Reload stores the flat result and passes each column its placement
 * types. PlayWin then plays the overlay of each column whose win cell holds a 10.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    #region 初始化
    /// <summary>
    /// Lets the framework run Awake with the overlay view and the scroll component.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBank_ThreeGold_MainComponentAwalkeSystem : AwakeSystem<FUIPigBank_ThreeGold_MainComponent, FUIPigBank_ThreeGold,FUIPigBank_ScrollComponent>
    {
        public override void Awake(FUIPigBank_ThreeGold_MainComponent self, FUIPigBank_ThreeGold a, FUIPigBank_ScrollComponent b)
        {
            self.Awake(a,b);
        }
    }
    #endregion
    public class FUIPigBank_ThreeGold_MainComponent : Component
    {
        FUIPigBank_ScrollColumnComponent[] slotsScrollColumns;
        private List<FUIItem_PigBank_ThreeGoldComponent> items;
        FUIPigBank_ThreeGold main;
        /// <summary>
        /// Flat symbol list from SlotsPigBankHelper.Transform, indexed like the scroll component's
        /// cells; it stays empty until SetResult or Reload.
        /// </summary>
        List<int> Result;
        public void Awake(FUIPigBank_ThreeGold component, FUIPigBank_ScrollComponent _ScrollComponent)
        {
            this.main = component;
            slotsScrollColumns = _ScrollComponent.GetColumns();
            items = new List<FUIItem_PigBank_ThreeGoldComponent>();
            items.Add(FUIItem_PigBank_ThreeGoldComponent.GetFromPool(component.Cloumn_1.self, this));
            items.Add(FUIItem_PigBank_ThreeGoldComponent.GetFromPool(component.Cloumn_2.self, this));
            items.Add(FUIItem_PigBank_ThreeGoldComponent.GetFromPool(component.Cloumn_3.self, this));
            items.Add(FUIItem_PigBank_ThreeGoldComponent.GetFromPool(component.Cloumn_4.self, this));
            items.Add(FUIItem_PigBank_ThreeGoldComponent.GetFromPool(component.Cloumn_5.self, this));
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Reset();
            }
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Each column sends its own index as cloumn, so the call reaches the matching
                // overlay.
                slotsScrollColumns[i].ScrollGold = (cloumn,posY,isFreeGame) =>
                {
                    this.UpdateY(cloumn,posY, isFreeGame);
                };
                slotsScrollColumns[i].ScrollGoldForHide = (cloumn) =>
                {
                    
                    this.UpdateYForHide(cloumn);
                };
            }
            Result = new List<int>();
            // Assigning replaces any earlier PlayThreeGold handler.
            _ScrollComponent.PlayThreeGold = (result)=>
            {
                PlayWin(result);
            };
        }


        public void Reset(bool isBonusGame = false)
        {
            main.kuang.sortingOrder = 1;
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Reset(isBonusGame);
            }
        }

        public void SetResult(IList<int> result,List<E_ThreeGoldPosType> types,List<E_ThreeGoldTweenPosType> tweenTypes)
        {
            // types and tweenTypes need an entry for each of the five columns.
            Result = SlotsPigBankHelper.Transform(result);

            for (int i = 0; i < 5; i++)
            {
                items[i].SetData(types[i], tweenTypes[i]);
            }
        }
        public void Reload(IList<int> result, List<E_ThreeGoldPosType> types)
        {
            Result = SlotsPigBankHelper.Transform(result);

            for (int i = 0; i < 5; i++)
            {
                items[i].Reload(types[i]);
            }
        }

        /// <summary>
        /// Cells run column by column, three per column, so cell / 3 is the column. Example: cell 7
        /// holding 10 plays column 2. A column with two such cells in one win is played twice.
        /// </summary>
        public void PlayWin(List<int> result)
        {
            List<int> cloumns = new List<int>();
            for (int i = 0; i < result.Count; i++)
            {
                if (Result[result[i]] == 10)
                {
                    cloumns.Add(result[i]/3);
                }
            }
            for (int i = 0; i < cloumns.Count; i++)
            {
                items[cloumns[i]].PlayWin();
            }
        }


        public void TweenPos(int cloumn,bool isFreeGame)
        {
            items[cloumn].TweenPos(isFreeGame);
        }

        public void UpPos()
        {
            for (int i = 0; i < 5; i++)
            {
                items[i].UpGold();
            }
        }

        public void UpdateYForHide(int cloumn)
        {
            items[cloumn].UpdatePosForHide();
        }

        public void UpdateY(int cloumn ,float posY, bool isFreeGame)
        {
            items[cloumn].UpdatePos(posY, isFreeGame);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // The column array belongs to the scroll component, so those columns are disposed here
            // as well.
            ItemPoolComponent<FUIItem_PigBank_ThreeGoldComponent>.DisposePool();
            base.Dispose();
            foreach (var item in slotsScrollColumns)
                item.Dispose();
            slotsScrollColumns = null;
            foreach (var item in items)
                item.Dispose();
            items = null;
            Result = null;
        }
    }
}
