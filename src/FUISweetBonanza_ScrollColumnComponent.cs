/*
 * Runs the cascading reels of a six-column slot grid with five cells per column.
 * FUISweetBonanza_ScrollComponent hands each call to its six column components. Each column keeps
 * parallel lists of pooled cell components and tells every cell which row to animate into. The
 * cells move themselves frame by frame through coroutines and FairyGUI transitions. A spin calls
 * InitToken, then Remove, which completes Remove_Tcs, then Start, which awaits that completion
 * before it moves in new results. A cascade runs PlayWin, then Drop and Fill. Finish signals go up
 * from the cell to the column (tagged with its index) to the grid.
 */
using ETModel;
using FairyGUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Holds one reel column: its cells in All_Items, the subset on screen in Show_Items, and the
    /// symbol codes in AllResult, with list position 0 being the bottom row.
    /// </summary>
    public class FUISweetBonanza_ScrollColumnComponent : Component
    {
        /// <summary>
        /// Wrapper for the column's FairyGUI object; GComponent below is its display object, where
        /// cells are added as children.
        /// </summary>
        private FUISweetBonanza_ScrollColumn Main;
        public GComponent GComponent;

        /// <summary>
        /// Per-column cell pool; GetItem supplies cells and cell RemoveImmediately hands them back.
        /// </summary>
        public SweetBonanza_ScrollColumnPoolComponent PoolComponent;
        public List<FUISweetBonanza_Scroll_ItemComponent> All_Items;
        public List<FUISweetBonanza_Scroll_ItemComponent> Show_Items;
        /// <summary>
        /// Cells whose removal transition is playing; they are recycled on the next
        /// RemoveImmediately.
        /// </summary>
        public List<FUISweetBonanza_Scroll_ItemComponent> Remove_Items;
        /// <summary>
        /// Surviving cells from the last PlayWin, which fall down to close the gaps.
        /// </summary>
        List<FUISweetBonanza_Scroll_ItemComponent> Drop_Items;
        /// <summary>
        /// Newly created cells from the last PlayWin, placed above the column, which fall into the
        /// freed top rows.
        /// </summary>
        List<FUISweetBonanza_Scroll_ItemComponent> Fill_Items;
        /// <summary>
        /// Winning cells marked by PlayWin; they stay on screen until the next Remove recycles
        /// them.
        /// </summary>
        List<FUISweetBonanza_Scroll_ItemComponent> Drop_Remove_Items;
        /// <summary>
        /// Raised with this column's index when the last cell of a move or fill settles.
        /// </summary>
        public Action<int> ScrollFinished;
        /// <summary>
        /// Passed down to every cell; type 1 means row 0 landed (sound cue) and type 0 means row 4
        /// finished its spring-back.
        /// </summary>
        Action<int> Item_ScrollFinished;
        /// <summary>
        /// Raised with this column's index when the bottom cell lands during a spin.
        /// </summary>
        public Action<int> ScrollSound_Finished;

        private int Index;
        public List<int> AllResult;
        /// <summary>
        /// Set up by the ECS awake with the column wrapper and the column's position in the grid (0
        /// to 5).
        /// </summary>
        public void Awake(FUISweetBonanza_ScrollColumn gComponent, int index)
        {
            Main = gComponent;
            GComponent = Main.self;
            Index = index;
            PoolComponent = Main.AddComponent<SweetBonanza_ScrollColumnPoolComponent, FUISweetBonanza_ScrollColumnComponent>(this);
            All_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            Show_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            Remove_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            Drop_Remove_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            Drop_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            Fill_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            AllResult = new List<int>();
            // The closure captures the awake index, so the grid always receives the column number
            // and never the cell row.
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

        /// <summary>
        /// Builds the column wrapper around one child of the grid's display object, parents it to
        /// the grid, and attaches this component with its index.
        /// </summary>
        public static FUISweetBonanza_ScrollColumnComponent Create(GObject gObject, FUISweetBonanza_ScrollComponent parent, int index)
        {
            FUISweetBonanza_ScrollColumn component = FUISweetBonanza_ScrollColumn.Create(gObject);
            component.Parent = parent;
            return component.AddComponent<FUISweetBonanza_ScrollColumnComponent, FUISweetBonanza_ScrollColumn, int>(component, index);
        }

        public void InitPool()
        {
            PoolComponent.InitPool();
        }

        /// <summary>
        /// Lays out a static grid state. On the first call it creates five cells. On later calls it
        /// rebuilds the existing cells in place, which requires Show_Items to still list those five
        /// cells for InitPosition.
        /// </summary>
        public void InitItem(Slots_Item item)
        {
            AllResult = SlotsHelperComponent.Instance.Transform(item);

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

        /// <summary>
        /// Fills All_Items with five fresh pooled cells and builds them through InitData, which
        /// recycles any old card children first.
        /// </summary>
        private void InitCreateItems()
        {
            All_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                FUISweetBonanza_Scroll_ItemComponent item = PoolComponent.GetItem();
                // Each cell is inserted at display index 0, behind the existing children, so the
                // draw order is set only by the SetChildIndex pass that follows.
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }
            InitData();
        }

        public void InitData()
        {
            for (int i = 0; i < 5; i++)
            {
                All_Items[i].InitData(AllResult[i]);
            }

            // Cells with a code above 9 are moved toward the front of the draw order so they
            // render over their neighbours.
            for (int i = 0; i < 5; i++)
            {
                if (AllResult[i] > 9)
                {
                    GComponent.SetChildIndex(All_Items[i].self, All_Items.Count - 1);
                }
            }
        }

        /// <summary>
        /// Same as InitCreateItems, except that it uses SetData, which shows the static icon
        /// without the spine intro. SetResult uses it to build the next spin's cells.
        /// </summary>
        public void CreateItems()
        {
            All_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                FUISweetBonanza_Scroll_ItemComponent item = PoolComponent.GetItem();
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }
            SetData();
        }

        public void SetData()
        {
            for (int i = 0; i < 5; i++)
            {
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

        /// <summary>
        /// Rebuilds Show_Items as a new list of the first five All_Items entries; callers rely on
        /// All_Items holding at least five cells.
        /// </summary>
        public void SetShowItems()
        {
            Show_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            for (int i = 0; i < 5; i++)
            {
                Show_Items.Add(All_Items[i]);
            }
        }

        /// <summary>
        /// Places the five shown cells directly on their rows. For example, row 0 goes to Y 440 and
        /// row 4 goes to Y 0.
        /// </summary>
        public void InitPosition()
        {
            for (int i = 0; i < 5; i++)
            {
                Show_Items[i].Init(i);
            }
        }

        /// <summary>
        /// Handles one cascade step. Result holds the winning row indexes. Each winner plays its
        /// win transition and is parked in Drop_Remove_Items. Then new cells are appended, and
        /// Drop_Items and Fill_Items are rebuilt for Drop and Fill to animate. An empty Result
        /// leaves every list unchanged.
        /// </summary>
        public void PlayWin(List<int> Result)
        {
            Drop_Items.Clear();
            Fill_Items.Clear();

            if (Result.Count > 0)
            {
                for (int i = 0; i < Result.Count; i++)
                {
                    Show_Items[Result[i]].PlayWin();
                    Drop_Remove_Items.Add(Show_Items[Result[i]]);
                }

                // Applies the same RemoveAt to Show_Items, All_Items and AllResult, so the three
                // lists stay aligned position for position.
                for (int i = 0; i < Result.Count; i++)
                {
                    Show_Items.RemoveAt(Result[i]);
                    All_Items.RemoveAt(Result[i]);
                    AllResult.RemoveAt(Result[i]);
                }

                CreateFillItem(Result.Count);
                SetDropItems();
                SetFillItems();
                SetShowItems();
            }
        }

        /// <summary>
        /// Appends one pooled cell per removed cell, so All_Items is back to five, with the new
        /// cells at the end (the top rows).
        /// </summary>
        private void CreateFillItem(int remove_count)
        {
            for (int i = 0; i < remove_count; i++)
            {
                FUISweetBonanza_Scroll_ItemComponent item = PoolComponent.GetItem();
                GComponent.AddChildAt(item.self, 0);
                All_Items.Add(item);
            }
            SetFillData(remove_count); 
        }

        private void SetFillData(int remove_count)
        {
            // Reads AllResult at positions 5 - remove_count through 4, so AllResult must still
            // hold at least five codes after the removals.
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

        /// <summary>
        /// Copies the surviving shown cells in bottom-to-top order; the position of each in the
        /// list becomes its target row in Drop.
        /// </summary>
        private void SetDropItems()
        {
            Drop_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Drop_Items.Add(Show_Items[i]);
            }
        }

        /// <summary>
        /// The fill cells are the All_Items entries after the survivors, which are the ones
        /// CreateFillItem just appended.
        /// </summary>
        private void SetFillItems()
        {
            Fill_Items = new List<FUISweetBonanza_Scroll_ItemComponent>();
            for (int i = Drop_Items.Count; i < 5; i++)
            {
                Fill_Items.Add(All_Items[i]);
            }

            for (int i = 0; i < Fill_Items.Count; i++)
            {
                Fill_Items[i].X = 0;
                // Stacks the fill cells above the column. For example, with 3 survivors and 2
                // fills, the fills start at Y -770 and -990 and later fall to rows 3 and 4 (Y 110
                // and 0).
                Fill_Items[i].Y = -(220 * (i + Drop_Items.Count) + 110);
            }
        }

        public int GetFillCount()
        {
            return Fill_Items.Count;
        }

        /// <summary>
        /// After the delay, sends each survivor to its new row; cells already on that row do not
        /// move.
        /// </summary>
        public async ETVoid Drop(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);
            for (int i = 0; i < Drop_Items.Count; i++)
            {
                Drop_Items[i].Drop(i);
            }
        }

        /// <summary>
        /// After the delay, drops each fill cell into row Drop_Items.Count + i. Only the cell that
        /// ends on row 4 reports the column as finished.
        /// </summary>
        public async ETVoid Fill(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);
            for (int i = 0; i < Fill_Items.Count; i++)
            {
                Fill_Items[i].Fill(i + Drop_Items.Count, Item_ScrollFinished);
            }
        }

        /// <summary>
        /// Prepares the next spin: takes new codes, builds five fresh cells above the column, and
        /// makes them the shown set. The previous cells are expected to have gone to Remove_Items
        /// through Remove first.
        /// </summary>
        public void SetResult(Slots_Item item)
        {
            AllResult = SlotsHelperComponent.Instance.Transform(item);
            CreateItems();
            SetPosition();
            SetShowItems();
        }

        /// <summary>
        /// Waits for the column's stagger delay (cancellable through the grid token), then drops
        /// every shown cell to its row.
        /// </summary>
        public async ETVoid Move(long time, CancellationToken cancellation)
        {
            await SlotsHelper.Wait(time, cancellation);
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].Move(i, Item_ScrollFinished);
            }
            // Column 5 is the last to start, so only then does the main UI get OpenStop.
            if (Index == 5)
            {
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().OpenStop();
            }
        }

        /// <summary>
        /// Stacks the cells upward above the visible area. For example, cell 0 goes to Y -110 and
        /// cell 4 to Y -990, 220 apart.
        /// </summary>
        public void SetPosition()
        {
            for (int i = 0; i < All_Items.Count; i++)
            {
                All_Items[i].X = 0;
                All_Items[i].Y = -(220 * i + 110);
            }
        }

        /// <summary>
        /// Clears the column for a new spin. After the delay, it first recycles anything still
        /// pending from earlier removals and cascades. Then it moves the shown cells into
        /// Remove_Items and plays their per-row removal transitions. Those cells stay in
        /// Remove_Items until the next RemoveImmediately.
        /// </summary>
        public async ETVoid Remove(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);
            RemoveImmediately();

            for (int i = 0; i < Drop_Remove_Items.Count; i++)
            {
                Drop_Remove_Items[i].RemoveImmediately();
            }
            Drop_Remove_Items.Clear();

            Remove_Items.AddRange(Show_Items);
            Show_Items.Clear();
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                Remove_Items[i].Remove(i);
            }
        }

        /// <summary>
        /// Stops and recycles every cell in Remove_Items, returning each to the column pool.
        /// </summary>
        public void RemoveImmediately()
        {
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                Remove_Items[i].RemoveImmediately();
            }
            Remove_Items.Clear();
        }

        /// <summary>
        /// Snaps every shown cell to its row without animation; cells that already finished a Move
        /// are left as they are.
        /// </summary>
        public void MoveImmediately()
        {
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].MoveImmediately(i, Item_ScrollFinished);
            }
        }

        /// <summary>
        /// Starts the faster catch-up fall that Start uses after a quick stop.
        /// </summary>
        public void SyncMove()
        {
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].SyncMove(i, Item_ScrollFinished);
            }
        }

        /// <summary>
        /// row is the position in Show_Items (0 = bottom). This hides the cell's multiplier label
        /// and returns the cell's display object.
        /// </summary>
        public GObject FlyRate(int index) {
            Show_Items[index].FlyRate();
            return Show_Items[index].self;
        }

        public void PlayFlyRate(int index) {
            Show_Items[index].PlayFlyRate();
        }

        public void PlayScatterWin(int index) {
            Show_Items[index].PlayScatterWin();
        }

        /// <summary>
        /// The guard makes a repeated Dispose a no-op. The lists are only cleared here; their cells
        /// are not returned to the pool.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            AllResult.Clear();
            Drop_Items.Clear();
            Fill_Items.Clear();
            All_Items.Clear();
            Show_Items.Clear();
        }

    }

    /// <summary>
    /// Registered through the ObjectSystem attribute so the ECS awake routes into the grid
    /// component's own Awake.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_ScrollComponentAwakeSystem : AwakeSystem<FUISweetBonanza_ScrollComponent, FUISweetBonanza_Scroll>
    {
        public override void Awake(FUISweetBonanza_ScrollComponent self, FUISweetBonanza_Scroll a)
        {
            self.Awake(a);
        }
    }

    /// <summary>
    /// Coordinates the six columns through a spin: timed removal, staggered reel drops, the
    /// quick-stop path, and cascade drops and fills.
    /// </summary>
    public class FUISweetBonanza_ScrollComponent : Component
    {
        private FUISweetBonanza_ScrollColumnComponent[] slotsScrollColumns;
        /// <summary>
        /// Created by Remove and completed once the removal delays end; Start awaits it, so Remove
        /// must be called before Start.
        /// </summary>
        private ETTaskCompletionSource Remove_Tcs;
        /// <summary>
        /// Its token is given to column Move delays; InitToken and StopImmediately cancel it.
        /// </summary>
        private CancellationTokenSource CancellationTokenSource;

        /// <summary>
        /// Set once Remove's delays have elapsed; it tells StopImmediately whether the cells can be
        /// snapped right away.
        /// </summary>
        bool isRemoveOver = false;
        /// <summary>
        /// Set when a quick stop arrives before removal ends; Remove and Start then take the
        /// instant and SyncMove paths.
        /// </summary>
        bool isStopImmediately = false;
        public bool isQuickStop = false;

        public Action<int> ScrollFinished { get; set; }

        public Action<int> ScrollSound_Finished { get; set; }

        /// <summary>
        /// The first six children of the grid's display object become columns 0 to 5, in child
        /// order.
        /// </summary>
        public void Awake(FUISweetBonanza_Scroll component)
        {
            slotsScrollColumns = new FUISweetBonanza_ScrollColumnComponent[6];
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i] = FUISweetBonanza_ScrollColumnComponent.Create(component.self.GetChildAt(i), this, i);
            }

            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                // Columns forward their finish signals through these relays, so handlers assigned
                // to the grid later still receive them.
                slotsScrollColumns[i].ScrollFinished = (index => {
                    ScrollFinished?.Invoke(index);
                });

                slotsScrollColumns[i].ScrollSound_Finished = (index => {
                    ScrollSound_Finished?.Invoke(index);
                });
            }
        }

        public void InitPool()
        {
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].InitPool();
            }
        }

        /// <summary>
        /// result must hold one Slots_Item per column, in column order.
        /// </summary>
        public void Init(List<Slots_Item> result)
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                slotsScrollColumns[i].InitItem(result[i]);
            }
        }

        /// <summary>
        /// Same as Init, but each column's item is first passed through ReloadCalcItem.
        /// </summary>
        public void Reload(List<Slots_Item> result)
        {
            for (int i = 0; i < slotsScrollColumns.Length; i++)
            {
                Slots_Item cur_item = SlotsHelperComponent.Instance.ReloadCalcItem(result[i]);
                slotsScrollColumns[i].InitItem(cur_item);
            }
        }

        /// <summary>
        /// Resets the per-spin flags and swaps in a new token source. Cancelling the old one first
        /// stops column Move waits left over from the previous spin.
        /// </summary>
        public void InitToken()
        {
            isStopImmediately = false;
            isRemoveOver = false;
            isQuickStop = false;
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Handles a quick stop. If removal is over, it recycles the outgoing cells and snaps the
        /// current ones at once. Otherwise it gives removal 100 ms more, then either snaps or sets
        /// isStopImmediately so Remove and Start finish on the fast path.
        /// </summary>
        public async ETVoid StopImmediately()
        {
            isQuickStop = true;
            CancellationTokenSource?.Cancel();
            if (isRemoveOver)
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].RemoveImmediately();
                    slotsScrollColumns[i].MoveImmediately();
                }
            }
            else
            {
                // The cancellation is issued before this wait, so reels whose Move delay has not
                // yet elapsed are held off while the flag is checked again.
                await SlotsHelper.WaitUntilCancel(100);
                if (isRemoveOver)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        slotsScrollColumns[i].RemoveImmediately();
                        slotsScrollColumns[i].MoveImmediately();
                    }
                }
                else
                {
                    isStopImmediately = true;
                }
            }
        }

        /// <summary>
        /// Staggers cascade drops 60 ms per column, but only columns that have fill cells advance
        /// the step. For example, with fill counts 0, 2, 0, 1, columns 0 and 1 start at 0 ms and
        /// columns 2 and 3 at 60 ms.
        /// </summary>
        public void Drop()
        {
            int index = 0;
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].Drop(index * 60).Coroutine();
                if (slotsScrollColumns[i].GetFillCount() > 0)
                {
                    index++;
                }
            }
        }

        /// <summary>
        /// result_dic must have a list of winning rows for every key from 0 to 5, even if a list is
        /// empty.
        /// </summary>
        public void PlayWin(Dictionary<int, List<int>> result_dic)
        {
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].PlayWin(result_dic[i]);
            }
        }

        /// <summary>
        /// Each entry is a flat cell number, column * 5 + row. For example, 13 plays column 2, row
        /// 3.
        /// </summary>
        public void PlayScatterWin(List<int> princess) {
            for (int i = 0; i < princess.Count; i++) {
                slotsScrollColumns[princess[i] / 5].PlayScatterWin(princess[i] % 5);
            }
        }

        /// <summary>
        /// Fill cells start falling 60 ms per column index, counted across all six columns.
        /// </summary>
        public void Fill()
        {
            int index = 0;
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].Fill(i * 60).Coroutine();
                if (slotsScrollColumns[i].GetFillCount() > 0)
                {
                    index++;
                }
            }
        }

        /// <summary>
        /// Waits 160 ms, then starts the column removals 100 ms apart (column 5 at 500 ms). After a
        /// further 650 ms it marks removal as over and releases Start.
        /// </summary>
        public async ETVoid Remove()
        {
            Remove_Tcs = new ETTaskCompletionSource();
            await SlotsHelper.WaitUntilCancel(160);
            for (int i = 0; i < 6; i++)
            {
                slotsScrollColumns[i].Remove(i * 100).Coroutine();
            }

            await SlotsHelper.WaitUntilCancel(650);
            isRemoveOver = true;
            // A quick stop arrived during removal, so the outgoing cells are recycled without
            // waiting for their transitions.
            if (isStopImmediately)
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].RemoveImmediately();
                }
            }
            Remove_Tcs.TrySetResult();
        }

        /// <summary>
        /// Builds each column's new cells once removal completes. After a quick stop all reels fall
        /// together at the faster speed. Otherwise column i waits i * 130 ms before it falls.
        /// </summary>
        public async ETVoid Start(List<Slots_Item> result)
        {
            await Remove_Tcs.Task;
            if (isStopImmediately)
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].SetResult(result[i]);
                    slotsScrollColumns[i].SyncMove();
                }
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    slotsScrollColumns[i].SetResult(result[i]);
                    slotsScrollColumns[i].Move(i * 130, CancellationTokenSource.Token).Coroutine();
                }
            }
        }

        /// <summary>
        /// Maps a flat cell number to column index / 5 and row index % 5, as in PlayScatterWin.
        /// </summary>
        public GObject FlyRate(int index) {
            return slotsScrollColumns[index / 5].FlyRate(index % 5);
        }

        public void PlayFlyRate(int index) {
            slotsScrollColumns[index / 5].PlayFlyRate(index % 5);
        }


        /// <summary>
        /// Clears the relays and cancels the token so that pending column Move waits stop.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            ScrollFinished = null;
            ScrollSound_Finished = null;
            slotsScrollColumns = null;
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = null;
        }
    }

    /// <summary>
    /// Registered through the ObjectSystem attribute so the ECS awake forwards into the cell's
    /// parameterless Awake.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_Scroll_ItemComponentAwakeSystem : AwakeSystem<FUISweetBonanza_Scroll_ItemComponent>
    {
        public override void Awake(FUISweetBonanza_Scroll_ItemComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// One reel cell. It builds its card visuals from the shared UI pool, animates falls with
    /// per-frame coroutines, and returns itself to the column pool when removed.
    /// </summary>
    public class FUISweetBonanza_Scroll_ItemComponent : ItemPoolComponent<FUISweetBonanza_Scroll_ItemComponent>
    {

        /// <summary>
        /// The pooled FairyGUI cell wrapper that this component is attached to. X, Y and self all
        /// read through it.
        /// </summary>
        private FUISweetBonanza_Scroll_Item Item;
        public float Y
        {
            get
            {
                return Item.self.y;
            }
            set
            {
                Item.self.y = value;
            }
        }
        public float X
        {
            get
            {
                return Item.self.x;
            }
            set
            {
                Item.self.x = value;
            }
        }

        public GComponent self
        {
            get
            {
                return Item.self;
            }
        }
        private CoroutineManager CoroutineManager;
        private SweetBonanza_ScrollColumnPoolComponent PoolComponent;
        private FUISweetBonanzaPoolComponent Item_PoolComponent;

        /// <summary>
        /// Symbol code. 10 plays the scatter sound and spine intro, and codes above 10 are
        /// multiplier cards with a rate label.
        /// </summary>
        private int cardType;

        public Slots_MultipleInfo MultipleInfo;

        /// <summary>
        /// Speed is added to Y scaled by deltaTime, while AddSpeed is added to Speed once per
        /// rendered frame.
        /// </summary>
        public float Speed;
        public float AddSpeed;
        private int Index;

        private Transition Remove_Trasition;

        private GObject Item_Idle_Icon;
        private GLoader3D Item_Spine;

        private GObject Item_Boom_Icon;
        private GMovieClip Item_Boom_Movie;

        /// <summary>
        /// isMove keeps a fall loop running; isMoveOver marks that a spin Move has landed, so
        /// MoveImmediately skips the cell.
        /// </summary>
        bool isMove = false;
        bool isMoveOver = false;

        private GComponent Rate_Item;
        private GComponent Card_Component;

        /// <summary>
        /// Keeps PlayBoomPos tracking the spine bone until DelayStop clears it.
        /// </summary>
        private bool isFllower = false;

        /// <summary>
        /// Runs on every pool fetch. The null checks keep one CoroutineManager and one UI pool
        /// reference across reuse, and the card references are cleared for the fresh cell.
        /// </summary>
        public void Awake()
        {
            Item = this.GetParent<FUISweetBonanza_Scroll_Item>();
            if (CoroutineManager == null)
            {
                CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            }

            if (Item_PoolComponent == null)
            {
                Item_PoolComponent = Game.Scene.GetComponent<FUISweetBonanzaPoolComponent>();
            }

            Rate_Item = null;
            Card_Component = null;

            // Makes these transitions follow Unity's Time.timeScale rather than ignore it.
            Item.PlayWin.ignoreEngineTimeScale = false;
            Item.Remove_0.ignoreEngineTimeScale = false;
            Item.Remove_1.ignoreEngineTimeScale = false;
            Item.Remove_2.ignoreEngineTimeScale = false;
            Item.Remove_3.ignoreEngineTimeScale = false;
            Item.Remove_4.ignoreEngineTimeScale = false;
            Item.SpringBack.ignoreEngineTimeScale = false;
        }

        public void Init(SweetBonanza_ScrollColumnPoolComponent poolComponent)
        {
            PoolComponent = poolComponent;
        }

        /// <summary>
        /// Fetches a pooled FairyGUI cell, parents it to the given component, attaches a pooled
        /// cell component, and binds it to the column pool used later for recycling.
        /// </summary>
        public static FUISweetBonanza_Scroll_ItemComponent GetFromPool(GObject obj, Component parent, SweetBonanza_ScrollColumnPoolComponent pool)
        {
            FUISweetBonanza_Scroll_Item item = FUISweetBonanza_Scroll_Item.GetFromPool(obj);
            item.Parent = parent;
            FUISweetBonanza_Scroll_ItemComponent fUISweetBonanza_Scroll_ItemComponent = ItemPoolComponent<FUISweetBonanza_Scroll_ItemComponent>.GetFromPool(item);
            fUISweetBonanza_Scroll_ItemComponent.Init(pool);
            return fUISweetBonanza_Scroll_ItemComponent;
        }

        /// <summary>
        /// Rows stack upward 110 apart. For example, row 0 is at Y 440 and row 4 at Y 0.
        /// </summary>
        public void Init(int index)
        {
            X = 0;
            Y = 440 - 110 * index;
            Item.Visible = true;
        }

        /// <summary>
        /// Used for cells that carry no previous card; it shows the static icon and leaves the
        /// spine hidden until PlayShow.
        /// </summary>
        public void SetData(int index)
        {
            cardType = index;
            SetData();
            Item_Idle_Icon.visible = true;
            Item_Spine.visible = false;
        }

        /// <summary>
        /// The old card children are recycled while cardType still holds the old code, because the
        /// recycle key is taken from it.
        /// </summary>
        public void InitData(int index)
        {
            RecycleChildComponent();
            cardType = index;
            SetData();
            if (cardType == 10)
            {
                Item_Idle_Icon.visible = false;
                Item_Spine.visible = true;
                // Setting the start to the end makes the "in" animation show its final pose at
                // once.
                var track = Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "in", false);
                track.AnimationStart = track.AnimationEnd;
            }
            else
            {
                Item_Idle_Icon.visible = true;
                Item_Spine.visible = false;
            }
        }

        /// <summary>
        /// Attaches a pooled card for cardType. Multiplier codes pull their card type, scale and
        /// rate from GetMultipleInfo_Sweet and add a rate label such as "5x". The cell is hidden
        /// until a later positioning call sets it visible.
        /// </summary>
        private void SetData()
        {
            if (cardType > 10)
            {
                MultipleInfo = SlotsHelperComponent.Instance.GetMultipleInfo_Sweet(cardType);
                Card_Component = Item.self.AddChild(Item_PoolComponent.GetCardItem(MultipleInfo.CardAnimType)).asCom;
                Card_Component.visible = true;
                Rate_Item = Item_PoolComponent.GetRateItem();
                Item.self.AddChild(Rate_Item);
                Rate_Item.GetChild("Rate").scale = UnityEngine.Vector2.one * MultipleInfo.Scale;
                Rate_Item.GetChild("Rate").asTextField.text = MultipleInfo.Rate.ToString() + "x";
                Rate_Item.GetChildAt(0).y = -2f;
                Item_Boom_Icon = Card_Component.GetChild("boom");
                Item_Boom_Movie = Card_Component.GetChild("anim").asMovieClip;
                Item_Boom_Movie.visible = false;
                Rate_Item.visible = true;
                Item_Boom_Icon.visible = false;
            }
            else
            {
                Card_Component = Item.self.AddChild(Item_PoolComponent.GetCardItem(cardType)).asCom;
                Card_Component.visible = true;
            }
            Item_Idle_Icon = Card_Component.GetChild("icon");
            Item_Spine = Card_Component.GetChild("win").asLoader3D;
            isMoveOver = false;
            isFllower = false;
            Item.Visible = false;
        }

        public void FlyRate()
        {
            Rate_Item.visible = false;
        }

        /// <summary>
        /// Plays the spine "out" animation at 1.43 times speed and starts the explosion sequence
        /// alongside it.
        /// </summary>
        public void PlayFlyRate()
        {
            Item_Spine.spineAnimation.timeScale = 1.43f;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "out", false);
            PlayBoom().Coroutine();
        }

        /// <summary>
        /// The explosion runs on a fixed timeline: the clip starts at 600 ms and plays once, the
        /// boom icon replaces the spine at 700 ms, and the clip hides at 1300 ms.
        /// </summary>
        async ETVoid PlayBoom()
        {
            await SlotsHelper.WaitUntilCancel(600);
            Item_Boom_Movie.visible = true;
            Item_Boom_Movie.SetPlaySettings(0, -1, 1, -1);
            Item_Boom_Movie.playing = true;
            await SlotsHelper.WaitUntilCancel(100);
            Item_Boom_Icon.visible = true;
            Item_Spine.visible = false;
            await SlotsHelper.WaitUntilCancel(600);
            Item_Boom_Movie.visible = false;
        }

        /// <summary>
        /// Plays the spine "out" animation and the win transition; the cell hides when the
        /// transition completes.
        /// </summary>
        public void PlayWin()
        {   
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "out", false);
            Item.PlayWin.Play(() => {
                Item.Visible = false;
            });
        }

        public void PlayScatterWin() 
        {
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "out", false);
        }

        /// <summary>
        /// Swaps the static icon for the spine "in" animation once a cell lands. Multiplier cards
        /// also make the rate label follow the animation for 0.5 s.
        /// </summary>
        private void PlayShow(bool isDrop=false)
        {
            Item_Spine.visible = true;
            Item_Idle_Icon.visible = false;
            Item_Spine.spineAnimation.AnimationState.SetAnimation(0, "in", false);
            if (cardType > 10)
            {
                isFllower = true;
                CoroutineManager.StartCoroutine(PlayBoomPos());
                CoroutineManager.StartCoroutine(DelayStop());
            }

            // Landings from Drop pass isDrop, so a scatter only sounds when it arrives through a
            // move or fill.
            if (cardType == 10 && !isDrop)
            {
                MusicSoundComponent.Instance.PlaySound("sound_sweet_scatter", Time.timeScale);
            }
        }

        /// <summary>
        /// Each frame, converts the bone's world position to screen space, flips Y because Unity
        /// screens grow upward and FairyGUI grows downward, converts to GRoot coordinates, and
        /// offsets the rate label's first child by that Y.
        /// </summary>
        private IEnumerator PlayBoomPos()
        {
            Spine.Bone bone = (Item_Spine.spineAnimation as Spine.Unity.SkeletonRenderer).Skeleton.FindBone("Test");
            while (isFllower && bone != null)
            {
                Vector3 originPos = Item_Spine.spineAnimation.transform.TransformPoint(new Vector3(bone.WorldX, bone.WorldY, 0));
                Vector3 screenPos = StageCamera.main.WorldToScreenPoint(originPos);
                screenPos.y = UnityEngine.Screen.height - screenPos.y;
                Vector2 localPos = GRoot.inst.GlobalToLocal(screenPos);

                Rate_Item.GetChildAt(0).y = -2f + localPos.y;
                yield return 0;
            }
        }

        /// <summary>
        /// Ends the bone tracking after half a second.
        /// </summary>
        private IEnumerator DelayStop()
        {
            yield return new WaitForSeconds(0.5f);
            isFllower = false;
        }

        /// <summary>
        /// Returns the card to the UI pool, keyed by CardAnimType for multiplier cards and by
        /// cardType otherwise. It returns the rate label as well, then drops both references so a
        /// second call does nothing.
        /// </summary>
        public void RecycleChildComponent()
        {
            if (cardType > 10)
            {
                if (Card_Component != null)
                {
                    Item_PoolComponent.Recycle(Card_Component, MultipleInfo.CardAnimType);
                }
                if (Rate_Item != null)
                {
                    Item_PoolComponent.Recycle(Rate_Item);
                }
            }
            else
            {
                if (Card_Component != null)
                {
                    Item_PoolComponent.Recycle(Card_Component, cardType);
                }
                if (Rate_Item != null)
                {
                    Item_PoolComponent.Recycle(Rate_Item);
                }
            }
            Rate_Item = null;
            Card_Component = null;
        }

        /// <summary>
        /// Starts a fill fall to row Index at 1020 plus 390 per frame; any earlier coroutine is
        /// stopped first.
        /// </summary>
        public void Fill(int Index, Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();

            this.Index = Index;
            isMove = true;
            Speed = 1020f;
            AddSpeed = 390f;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(Fill(action));
        }

        /// <summary>
        /// The loop clamps Y to the row on the first frame that reaches it. A cell that starts
        /// already below the row skips the loop and lands at once.
        /// </summary>
        private IEnumerator Fill(Action<int> action)
        {
            float EndY = 440f - 110 * Index;
            while (Y <= EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }

            PlayShow();
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
        }

        /// <summary>
        /// Falls only when the target row differs from the current one. Lower rows start faster.
        /// For example, row 0 uses 510 and 1800, and row 4 uses 150 and 240.
        /// </summary>
        public void Drop(int Index)
        {
            CoroutineManager.StopAllCoroutines();
            if (this.Index != Index)
            {
                this.Index = Index;
                isMove = true;
                Speed = 510 - Index * 90;
                AddSpeed = 1800 - Index * 390;
                CoroutineManager.StartCoroutine(Drop());
            }
        }

        private IEnumerator Drop()
        {
            float EndY = 440f - 110 * Index;
            while (Y <= EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            Item.SpringBack.Play();
            PlayShow(true);
        }

        /// <summary>
        /// Plays the transition named after the row, "Remove_0" to "Remove_4", so Index must be in
        /// that range; the cell hides when it ends.
        /// </summary>
        public void Remove(int Index)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Remove_Trasition = Item.self.GetTransition("Remove_" + Index.ToString());
            Remove_Trasition.Play(() =>
            {
                isMove = false;
                Item.Visible = false;
            });
        }

        /// <summary>
        /// Stops all animation, hides the cell, returns its card children to the UI pool, and
        /// returns the cell itself to the column pool.
        /// </summary>
        public void RemoveImmediately()
        {
            CoroutineManager.StopAllCoroutines();
            isMove = false;
            Item.Visible = false;
            if (Remove_Trasition != null)
            {
                Remove_Trasition.Stop();
            }
            RecycleChildComponent();
            PoolComponent.Recycle(this);
        }

        /// <summary>
        /// The quick-stop fall is faster (1650 plus 450 per frame) and uses a strict comparison, so
        /// a cell already on its row skips the loop.
        /// </summary>
        public void SyncMove(int Index, Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1650f;
            AddSpeed = 450f;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(SyncMove(action));
        }

        private IEnumerator SyncMove(Action<int> action)
        {
            float EndY = 440f - 110 * Index;
            while (Y < EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }
            if (Index == 0)
            {
                action?.Invoke(1);
            }

            PlayShow();
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
        }

        /// <summary>
        /// A cell whose Move already landed only has its flags reset. Any other cell is snapped to
        /// its row with the same landing effects and callbacks.
        /// </summary>
        public void MoveImmediately(int Index,Action<int> action) {
            if (isMoveOver) {
                isMoveOver = false;
                isMove = false;
            } else {
                CoroutineManager.StopAllCoroutines();
                this.Index = Index;
                Item.Visible = true;
                MoveImmediately(action);
            }

        }

        /// <summary>
        /// Row 0 raises the sound signal and row 4 the finish signal, as after an animated fall.
        /// </summary>
        private void MoveImmediately(Action<int> action)
            {
                float EndY = 440f - 110 * Index;
                Y = EndY;

                if (Index == 0)
                {
                    action?.Invoke(1);
                }

                PlayShow();
                Item.SpringBack.Play(() =>
                {
                    if (Index == 4)
                    {
                        action?.Invoke(0);
                    }
                });
            }


        /// <summary>
        /// The normal spin fall: 1020 plus 390 per frame, with isMoveOver set on landing for
        /// MoveImmediately.
        /// </summary>
        public void Move(int Index, Action<int> action)
        {
            CoroutineManager.StopAllCoroutines();
            this.Index = Index;
            isMove = true;
            Speed = 1020f;
            AddSpeed = 390f;
            Item.Visible = true;
            CoroutineManager.StartCoroutine(Move(action));
        }

        private IEnumerator Move(Action<int> action)
        {
            float EndY = 440f - 110 * Index;
            while (Y <= EndY && isMove)
            {
                Y += Speed * Time.deltaTime;
                if (Y >= EndY)
                {
                    Y = EndY;
                    isMove = false;
                    isMoveOver = true;
                }
                if (isMove)
                {
                    yield return 0;
                    Speed += AddSpeed;
                }
            }

            if (Index == 0)
            {
                action?.Invoke(1);
            }

            PlayShow();
            Item.SpringBack.Play(() =>
            {
                if (Index == 4)
                {
                    action?.Invoke(0);
                }
            });
        }

        /// <summary>
        /// Stops any running fall or bone tracking so that no coroutine touches the cell after
        /// disposal.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            if (CoroutineManager != null)
            {
                CoroutineManager.StopAllCoroutines();
            }
        }
    }

    /// <summary>
    /// Registered through the ObjectSystem attribute so the ECS awake forwards the top info wrapper
    /// into its component's Awake.
    /// </summary>
    [ObjectSystem]
    public class FUISweetBonanza_TopInfoComponentAwakeSystem : AwakeSystem<FUISweetBonanza_TopInfoComponent, FUISweetBonanza_TopInfo>
    {
        public override void Awake(FUISweetBonanza_TopInfoComponent self, FUISweetBonanza_TopInfo a)
        {
            self.Awake(a);
        }
    }
}
