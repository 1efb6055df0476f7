/*
 * Runs one reel column of five visible symbols for a cascading slot. InitItem converts the column
 * result into AllResult and lays out items taken from the pool. A spin goes through SetResult,
 * which stacks new items above the column, then Move, which sends each item toward its row. After
 * a win, PlayWin marks the winning items, drops them from the lists and pulls in replacements, so
 * that Drop moves the survivors and Fill brings in the new ones. Remove and RemoveImmediately
 * clear the previous round's items. Items report back through Item_ScrollFinished, which the
 * column turns into its own events carrying the column index.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_ScrollColumnComponentAwakeSystem : AwakeSystem<FUIGatot_ScrollColumnComponent,FUIGatot_ScrollColumn, int>
    {
        public override void Awake(FUIGatot_ScrollColumnComponent self,FUIGatot_ScrollColumn a, int b)
        {
            self.Awake(a,b);
        }
    }

    public class FUIGatot_ScrollColumnComponent : Component
    {
        private FUIGatot_ScrollColumn Main;

        public GComponent GComponent;
        
        public Gatot_ScrollColumnPoolComponent PoolComponent;
        
        public List<FUIGatot_Scroll_ItemComponent> All_Items;

        public List<FUIGatot_Scroll_ItemComponent> Show_Items;

        public List<FUIGatot_Scroll_ItemComponent> Remove_Items;

        private List<FUIGatot_Scroll_ItemComponent> Drop_Items;

        private List<FUIGatot_Scroll_ItemComponent> Fill_Items;
        
        private List<FUIGatot_Scroll_ItemComponent> Drop_Remove_Items;
        
        /// <summary>
        /// Raised with the column index when an item reports type 0.
        /// </summary>
        public Action<int> ScrollFinished;

        private Action<int> Item_ScrollFinished;

        public Action<int> ScrollSound_Finished;

        private int Index; //第几列

        public List<int> AllResult; //该列开奖结果

        public void Awake(FUIGatot_ScrollColumn gComponent,int index)
        {
            Main = gComponent;
            GComponent = Main.self;
            Index = index;
            PoolComponent = Main.AddComponent<Gatot_ScrollColumnPoolComponent, FUIGatot_ScrollColumnComponent>(this);
            All_Items = new List<FUIGatot_Scroll_ItemComponent>();
            Show_Items = new List<FUIGatot_Scroll_ItemComponent>();
            Remove_Items = new List<FUIGatot_Scroll_ItemComponent>();
            Drop_Remove_Items = new List<FUIGatot_Scroll_ItemComponent>();
            Drop_Items = new List<FUIGatot_Scroll_ItemComponent>();
            Fill_Items = new List<FUIGatot_Scroll_ItemComponent>();
            AllResult = new List<int>();
            // Maps the item callback type to an event: 1 raises ScrollSound_Finished and 0 raises
            // ScrollFinished. Other values are ignored, and both events pass this column's index.
            Item_ScrollFinished = (type =>
            {
                if (type == 1)
                {
                    ScrollSound_Finished?.Invoke(index);
                }
                
                if (type == 0)
                {
                    ScrollFinished?.Invoke(index);
                }
            });
        }

        public static FUIGatot_ScrollColumnComponent Create(GObject gObject,FUIGatot_ScrollComponent parent,int index)
        {
            FUIGatot_ScrollColumn Component = FUIGatot_ScrollColumn.Create(gObject);
            Component.Parent = parent;
            // The awake system receives the view and the index and calls Awake.
            return Component.AddComponent<FUIGatot_ScrollColumnComponent, FUIGatot_ScrollColumn,int>(Component,index);
        }
        
        public void InitPool()
        {
            PoolComponent.InitPool();
        }

        public void InitItem(Slots_Item item)
        {
            AllResult = SlotsHelperComponent.Instance.Transform(item);
            // Existing items are reused with new data. Only the first call builds five items and
            // the shown list.
            if (All_Items.Count > 0)
            {
                InitData();
            }
            else
            {
                InitCreateItems();
                SetShowItems();
            }

            InitPosition();
        }

        private void InitCreateItems()
        {
            All_Items = new List<FUIGatot_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                FUIGatot_Scroll_ItemComponent item = PoolComponent.GetItem();
                // Inserting at child 0 puts each new item behind everything already in the column.
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }
            InitData();
        }

        //初始化各个实例的数据
        public void InitData()
        {
            for (int i = 0; i < 5; i++)
            {
                All_Items[i].InitData(AllResult[i]);
            }

            for (int i = 0; i < 5; i++)
            {
                // Results above 9 are raised to child index All_Items.Count - 1 so they draw over
                // the items behind them.
                if (AllResult[i] > 9)
                {
                    GComponent.SetChildIndex(All_Items[i].self, All_Items.Count - 1);
                }
            }
        }

        //创建Item实例
        public void CreateItems()
        {
            All_Items = new List<FUIGatot_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                FUIGatot_Scroll_ItemComponent item = PoolComponent.GetItem();
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }

            SetData();
        }

        //设置各个实例的数据
        public void SetData()
        {
            for (int i = 0; i < 5; i++)
            {
                // SetData is used on the spin and refill paths; InitData is used on the InitItem
                // path.
                All_Items[i].SetData(AllResult[i]);
            }

            for (int i = 0; i < 5; i++)
            {
                if (AllResult[i] > 9)
                {
                    GComponent.SetChildIndex(All_Items[i].self, All_Items.Count - 1);
                }
            }
        }

        public void SetShowItems()
        {
            Show_Items = new List<FUIGatot_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                Show_Items.Add(All_Items[i]);
            }
        }

        public void InitPosition()
        {
            for (int i = 0; i < 5; i++)
            {
                // Each shown item is placed straight into its row index.
                Show_Items[i].Init(i);
            }
        }

        public void PlayWin(List<int> Result)
        {
            Drop_Items.Clear();
            Fill_Items.Clear();
            if (Result.Count > 0)
            {
                for (int i = 0; i < Result.Count; i++)
                {
                    // Result holds the row indices of winning items in this column. Each winner
                    // plays its win and is kept in Drop_Remove_Items for Remove to clear.
                    Show_Items[Result[i]].PlayWin();
                    Drop_Remove_Items.Add(Show_Items[Result[i]]);
                }
                
                // Removal follows the order of Result, and each RemoveAt shifts later entries down
                // by one. For example, Result {4, 1} removes row 4 and then row 1.
                for (int i = 0; i < Result.Count; i++)
                {
                    Show_Items.RemoveAt(Result[i]);
                    All_Items.RemoveAt(Result[i]);
                    AllResult.RemoveAt(Result[i]);
                }

                // Order matters here. Fills are appended after the survivors, and the survivors
                // become Drop_Items. Everything past them becomes Fill_Items, and Show_Items is
                // rebuilt as survivors followed by fills.
                CreateFillItem(Result.Count);
                SetDropItems();
                SetFillItems();
                SetShowItems();
            }
        }

        private void CreateFillItem(int remove_count)
        {
            for (int i = 0; i < remove_count; i++)
            {
                FUIGatot_Scroll_ItemComponent item = PoolComponent.GetItem();
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }

            SetFillData(remove_count);
        }

        private void SetFillData(int remove_count)
        {
            // Only the appended slots get data. Because the won entries were taken out of
            // AllResult, the values that shifted into positions 5 - n to 4 are used, so AllResult
            // needs at least 5 + n entries here.
            for (int i = 5 - remove_count; i < 5; i++)
            {
                All_Items[i].SetData(AllResult[i]);
            }

            for (int i = 5 - remove_count; i < 5; i++)
            {
                if (AllResult[i] > 9)
                {
                    GComponent.SetChildIndex(All_Items[i].self, All_Items.Count - 1);
                }
            }
        }

        private void SetDropItems()
        {
            Drop_Items = new List<FUIGatot_Scroll_ItemComponent>();
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Drop_Items.Add(Show_Items[i]);
            }
        }

        private void SetFillItems()
        {
            Fill_Items = new List<FUIGatot_Scroll_ItemComponent>();
            // Example: 3 survivors leave All_Items 3 and 4 as the fills.
            for (int i = Drop_Items.Count; i < 5; i++)
            {
                Fill_Items.Add(All_Items[i]);
            }

            for (int i = 0; i < Fill_Items.Count; i++)
            {
                Fill_Items[i].X = 0;
                // Fills are stacked above the column, starting at row position Drop_Items.Count.
                // With 3 survivors, the two fills start at Y = -784 and Y = -1008.
                Fill_Items[i].Y = -(224 * (i + Drop_Items.Count) + 112);
            }
        }

        public int GetFillCount()
        {
            return Fill_Items.Count;
        }

        public async ETVoid Drop(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);//延时
            //执行掉落动作
            for (int i = 0; i < Drop_Items.Count; i++)
            {
                Drop_Items[i].Drop(i);
            }
        }

        public async ETVoid Fill(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);//延时
            //执行填充动作
            for (int i = 0; i < Fill_Items.Count; i++)
            {
                // Only fill items get the finish callback, so a column with no fills raises no
                // event during a cascade. Each fill's row index follows on from the survivors.
                Fill_Items[i].Fill(i + Drop_Items.Count,Item_ScrollFinished);
            }
        }

        public void SetResult(Slots_Item item)//计算Item的结果
        {
            AllResult = SlotsHelperComponent.Instance.Transform(item);
            // Builds five fresh pool items, stacks them above the column through SetPosition and
            // makes them the shown items.
            CreateItems();
            SetPosition();
            SetShowItems();
        }

        public async ETVoid Move(long time, CancellationToken cancellation)
        {
            await SlotsHelper.Wait(time,cancellation);//延时
            //执行移动动作
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].Move(i,Item_ScrollFinished);
            }
            // Column 5 waits longest, so OpenStop is called once the final column begins moving.
            if (Index == 5)
            {
                Game.Scene.GetComponent<FUIGatotMainComponent>().OpenStop();
            }
        }

        public void SetPosition()
        {
            for (int i = 0; i < All_Items.Count; i++)
            {
                All_Items[i].X = 0;
                // Row i is staged at Y = -(224 * i + 112), so row 0 sits at -112 and row 4 at
                // -1008.
                All_Items[i].Y = -(224 * i + 112);
            }
        }

        public async ETVoid Remove(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);//延时
            // Leftover removal animations from an earlier round finish first. Then the won items
            // from the cascade are removed without animating.
            RemoveImmediately();

            for (int i = 0; i < Drop_Remove_Items.Count; i++)
            {
                Drop_Remove_Items[i].RemoveImmediately();
            }
            Drop_Remove_Items.Clear();
            
            // The shown items move to Remove_Items and animate out; a later RemoveImmediately can
            // cut them short.
            Remove_Items.AddRange(Show_Items);
            Show_Items.Clear();
            //执行移除动作
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                Remove_Items[i].Remove(i);
            }
        }

        //立即移除Item
        public void RemoveImmediately()
        {
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                Remove_Items[i].RemoveImmediately();
            }
            Remove_Items.Clear();
        }

        //立即移动Item
        public void MoveImmediately()
        {
            for (int i = 0; i < Show_Items.Count; i++)
            {
                // Snaps each shown item to its row and passes the finish callback along.
                Show_Items[i].MoveImmediately(i,Item_ScrollFinished);
            }
        }

        public void SyncMove()
        {
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].SyncMove(i, Item_ScrollFinished);
            }
        }

        public GObject FlyRate(int index)
        {
            // Starts the item's fly effect and returns its object. The index is the row.
            Show_Items[index].FlyRate();
            return Show_Items[index].self;
        }

        public void PlayFlyRate(int index)
        {
            Show_Items[index].PlayFlyRate();
        }

        public void PlayScatterWin(int index)
        {
            Show_Items[index].PlayScatterWin();
        }
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            // Clears these lists without disposing their items.
            AllResult.Clear();
            Drop_Items.Clear();
            Fill_Items.Clear();
            All_Items.Clear();
            Show_Items.Clear();
        }
    }
}
