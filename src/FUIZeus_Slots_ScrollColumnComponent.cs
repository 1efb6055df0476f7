/*
 * Drives one reel column: five item components kept in slot order, bound to symbol values from
 * SlotsHelperComponent.Transform, and animated through spins, win cascades and removals.
 * All_Items, Show_Items and AllResult share slot indices, so every removal hits all three at the
 * same positions. Show_Items must be built by InitItem or SetResult before Move, MoveImmediately,
 * SyncMove or PlayWin index into it. PlayWin fills Drop_Items and Fill_Items, which Drop and Fill
 * then animate, and Remove clears what PlayWin queued. Item callbacks funnel through
 * Item_ScrollFinished, which re-raises them with the column index.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ETModel;
using FairyGUI;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ETHotfix
{
    public class FUIZeus_Slots_ScrollColumnComponent: Component
    {
        private FUIZeus_Slots_ScrollColumn Main;
        public GComponent GComponent;
        
        /// <summary>
        /// Every item the column holds, in slot order; the first five form Show_Items, and PlayWin
        /// appends refill items at the end.
        /// </summary>
        public List<FUIZeus_Scroll_ItemComponent> All_Items;
        /// <summary>
        /// Visible items, where index i is slot i; Move, PlayWin and FlyRate all index into it by
        /// slot.
        /// </summary>
        public List<FUIZeus_Scroll_ItemComponent> Show_Items;
        /// <summary>
        /// Items animating out after Remove; the next Remove or RemoveImmediately finishes and
        /// clears them.
        /// </summary>
        public List<FUIZeus_Scroll_ItemComponent> Remove_Items;
        /// <summary>
        /// Survivors of the last PlayWin in slot order; Drop passes each its new slot index.
        /// </summary>
        private List<FUIZeus_Scroll_ItemComponent> Drop_Items;
        /// <summary>
        /// Refill items from the last PlayWin, placed in the slots after the survivors.
        /// </summary>
        private List<FUIZeus_Scroll_ItemComponent> Fill_Items;

        /// <summary>
        /// Winning items collected by PlayWin; they pile up across calls until Remove clears them.
        /// </summary>
        private List<FUIZeus_Scroll_ItemComponent> Drop_Remove_Items;
        
        public Action<int> ScrollFinished;
        private Action<int> Item_ScrollFinished;  //最后一个Item结束
        
        public Action<int> Fill_Finished;
        
        public Action<int> Scatter_Finished;

        public Action<int> ScrollSound_Finished;

        public Action<int> RedMultiple_Finished;

        private int Index;
        
        public Zeus_ScrollColumnPoolComponent PoolComponent;

        /// <summary>
        /// Symbol value per slot, index-aligned with All_Items.
        /// </summary>
        public List<int> AllResult;
        
        public void Awake(FUIZeus_Slots_ScrollColumn gComponent,int index)
        {
            Main = gComponent;
            GComponent = Main.self;
            Index = index;
            // The pool is attached to the view entity and given this component, so each column
            // draws items from its own pool.
            PoolComponent = Main.AddComponent<Zeus_ScrollColumnPoolComponent, FUIZeus_Slots_ScrollColumnComponent>(this);
            All_Items = new List<FUIZeus_Scroll_ItemComponent>();
            Show_Items = new List<FUIZeus_Scroll_ItemComponent>();
            Remove_Items = new List<FUIZeus_Scroll_ItemComponent>();
            Drop_Remove_Items = new List<FUIZeus_Scroll_ItemComponent>();
            Drop_Items = new List<FUIZeus_Scroll_ItemComponent>();
            Fill_Items = new List<FUIZeus_Scroll_ItemComponent>();
            AllResult = new List<int>();
            // Type 1 raises ScrollSound_Finished, type 0 raises ScrollFinished, any other type is
            // dropped; both report the index captured here, which equals Index.
            Item_ScrollFinished = (type) =>
            {
                if (type == 1)
                {
                    ScrollSound_Finished?.Invoke(index);
                }

                if (type == 0)
                {
                    ScrollFinished?.Invoke(index);
                }
            };

        }
        public static FUIZeus_Slots_ScrollColumnComponent Create(GObject gObject,FUIZeus_SlotsScrollComponent parent, int index)
        {
            FUIZeus_Slots_ScrollColumn gComponent = FUIZeus_Slots_ScrollColumn.Create(gObject);
            gComponent.Parent = parent;
            // Wraps gObject, parents the wrapper to the scroll component, and adds this component
            // with the wrapper and column index as awake arguments.
            return gComponent.AddComponent<FUIZeus_Slots_ScrollColumnComponent, FUIZeus_Slots_ScrollColumn, int>
                (gComponent,index);
        }

        public void InitPool()
        {
            PoolComponent.InitPool();
        }
        
        public void InitItem(Slots_Item item)
        {
            AllResult = SlotsHelperComponent.Instance.Transform(item);

            // Existing items are rebound in place and Show_Items from an earlier call is kept;
            // only the first call creates items and builds Show_Items.
            if (All_Items.Count > 0)
            {
                SetData();
            }
            else
            {
                CreateItems();
                SetShowItems();
            }
            // Init(i) places each visible item at slot i.
            InitPosition();
        }

        public void CreateItems()
        {
            // Replaces All_Items with five fresh pooled items; inserting each at child index 0
            // puts newer items below older ones in draw order.
            All_Items = new List<FUIZeus_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                FUIZeus_Scroll_ItemComponent item = PoolComponent.GetItem();
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }
            SetData();
        }
        
        public void SetData()
        {
            // Needs at least five entries in both All_Items and AllResult.
            for (int i = 0; i < 5; i++)
            {
                All_Items[i].SetData(AllResult[i]);
            }

            // Items whose value is above 9 move to child index All_Items.Count - 1 (4 with five
            // items), so they draw above the others.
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
            // Takes the first five All_Items; after PlayWin these are the survivors followed by
            // the refills.
            Show_Items = new List<FUIZeus_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                Show_Items.Add(All_Items[i]);
            }
        }
        
        public void InitPosition()
        {
            for (int i = 0; i < 5; i++)
            {
                Show_Items[i].Init(i);
            }
        }

        public void PlayWin(List<int> Result)
        {
            // Worked case: Result {3,1} plays win on slots 3 and 1 and removes them everywhere,
            // leaving three survivors in Drop_Items and two refills in Fill_Items. An empty Result
            // only clears the two lists, so GetFillCount returns 0.
            Drop_Items.Clear();
            Fill_Items.Clear();
            if (Result.Count > 0)
            {
                for (int i = 0; i < Result.Count; i++)
                {
                    Show_Items[Result[i]].PlayWin();
                    Drop_Remove_Items.Add(Show_Items[Result[i]]);
                }

                
                //Result一定是由大到小排列, 所以正序执行没毛病.
                for (int i = 0; i < Result.Count; i++)
                {
                    Show_Items.RemoveAt(Result[i]);
                    All_Items.RemoveAt(Result[i]);
                    AllResult.RemoveAt(Result[i]);
                }
                
                // After removals AllResult must still hold at least five values, because
                // SetFillData reads indices up to 4.
                CreateFillItem(Result.Count);
                SetDropItems();
                SetFillItems();
                SetShowItems();
            }
        }
        
        /// <summary>
        /// Refills land at the end of All_Items, at indices 5 - remove_count to 4 once the removals
        /// have left 5 - remove_count entries.
        /// </summary>
        private void CreateFillItem(int remove_count)
        {
            for (int i = 0; i < remove_count; i++)
            {
                FUIZeus_Scroll_ItemComponent item = PoolComponent.GetItem();
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }
            
            SetFillData(remove_count);
        }
        
        private void SetFillData(int remove_count)
        {
            // Reads AllResult at the same indices, so the refill values must already sit there:
            // AllResult needs at least 5 + remove_count entries before PlayWin removes any.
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
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Drop_Items.Add(Show_Items[i]);
            }
        }

        private void SetFillItems()
        {
            // The survivor count sets where refills start: with 3 survivors, All_Items[3] and [4]
            // become fills at Y -770 and -990.
            for (int i = Drop_Items.Count; i < 5; i++)
            {
                Fill_Items.Add(All_Items[i]);
            }

            for (int i = 0; i < Fill_Items.Count; i++)
            {
                Fill_Items[i].X = 0;
                // Same slot formula as SetPosition, offset by the survivor count.
                Fill_Items[i].Y = -(220 * (i + Drop_Items.Count) + 110);
            }
        }

        public int GetFillCount()
        {
            return Fill_Items.Count;
        }

        public async ETVoid Drop(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);
            for (int i = 0; i < Drop_Items.Count; i++)
            {
                Drop_Items[i].Drop(i);
            }
        }

        public async ETVoid Fill(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);
            // Fill slots continue after the survivors; only refills get Item_ScrollFinished, so in
            // a cascade the column's finish events come from them.
            for (int i = 0; i < Fill_Items.Count; i++)
            {
                Fill_Items[i].Fill(i + Drop_Items.Count, Item_ScrollFinished);
            }
        }
        
        

        public void SetResult(Slots_Item item)
        {
            AllResult = SlotsHelperComponent.Instance.Transform(item);
            CreateItems();
            SetPosition();
            SetShowItems();
        }

        /// <summary>
        /// Waits with the caller's token, then starts each item's move; the column with Index 5
        /// also calls OpenStop on the main UI.
        /// </summary>
        public async ETVoid Move(long time, CancellationToken cancellation) //开始滚动
        {
            await SlotsHelper.Wait(time, cancellation);
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].Move(i, Item_ScrollFinished);
            }

            if (Index == 5)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>().OpenStop();
            }
        }

        /// <summary>
        /// Slot i sits at Y -(220*i + 110): -110, -330, -550, -770 and -990 for five items.
        /// </summary>
        public void SetPosition()
        {
            for (int i = 0; i < All_Items.Count; i++)
            {
                All_Items[i].X = 0;
                All_Items[i].Y = -(220 * i + 110);
            }
        }

        public async ETVoid Remove(long time)
        {
            // First finishes items left by an earlier Remove, then calls SetBottom, which is
            // skipped when the main UI component is absent.
            await SlotsHelper.WaitUntilCancel(time);
            
            RemoveImmediately();
            Game.Scene.GetComponent<FUIZeusMainComponent>()?.SetBottom(Index,true);

            for (int i = 0; i < Drop_Remove_Items.Count; i++)
            {
                Drop_Remove_Items[i].RemoveImmediately();
            }
            
            Drop_Remove_Items.Clear();
            
            // Visible items become the new Remove_Items and animate out with their index;
            // Show_Items stays empty until SetResult rebuilds it.
            Remove_Items.AddRange(Show_Items);
            Show_Items.Clear();
            
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                Remove_Items[i].Remove(i,Index == 5);
            }
        }

        public void RemoveImmediately()
        {
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                Remove_Items[i].RemoveImmediately();
            }
            Remove_Items.Clear();
        }

        public void MoveImmediately()
        {
            // Like Move, but with no wait and no OpenStop; each item gets its slot index and the
            // shared callback.
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].MoveImmediately(i, Item_ScrollFinished);
            }
        }
        
        /// <summary>同步移动</summary>
        public void SyncMove()
        {
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].SyncMove(i, Item_ScrollFinished);
            }
        }

        public GObject FlyRate(int index)
        {
            // Triggers the slot's FlyRate effect and hands its display object back to the caller.
            Show_Items[index].FlyRate();
            return Show_Items[index].self;
        }

        public void PlayFlyRate(int index)
        {
            Show_Items[index].PlayFlyRate();
        }

        public void PlayZeusWin(int index)
        {
            Show_Items[index].PlayZeusWin();
        }
        
        /// <summary>
        /// A second call returns early; base.Dispose runs before the lists are cleared, and only
        /// the list references are dropped here.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
                return;
            
            base.Dispose();
            
            AllResult.Clear();
            Drop_Items.Clear();
            Fill_Items.Clear();
            
            All_Items.Clear();
            Show_Items.Clear();
        }
    }
}
