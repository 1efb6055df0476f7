/*
 * Drives one reel column of six tile items, where slot 0 is a padding tile with a random value and
 * slots 1 to 5 match result rows, so row r lives at list index r + 1. InitItem lays out a still
 * column from a result. SetResult stacks a fresh set above the view for Move to scroll in. PlayWin
 * takes out winning non-gold tiles and sets up surviving tiles to drop and new tiles to fill,
 * which Drop and Fill then play after a delay. Before the next spin, SetRemoveData hands the shown
 * tiles to Remove_Items, which Remove animates and RemoveImmediately releases. All tile callbacks
 * come back through one dispatcher whose type code picks the public event to raise with this
 * column's index.
 */
namespace ETHotfix
{
    using FairyGUI;
    using ETModel;
    using System;
    using UnityEngine;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Lets AddComponent with a column view and an int pass both on to the component's Awake; the
    /// int becomes the column's index.
    /// </summary>
    [ObjectSystem]
    public class FUIMahjong_Reel_ScrollCloumnComponentAwakeSystem : AwakeSystem<FUIMahjong_Reel_ScrollCloumnComponent, FUIMahjong_Reel_ScrollCloumn, int>
    {
        public override void Awake(FUIMahjong_Reel_ScrollCloumnComponent self, FUIMahjong_Reel_ScrollCloumn a, int b)
        {
            self.Awake(a, b);
        }
    }

    public class FUIMahjong_Reel_ScrollCloumnComponent : Component
    {
        private FUIMahjong_Reel_ScrollCloumn Main;
        public GComponent GComponent;
        public FUIMahjongPoolComponent PoolComponent;
        /// <summary>
        /// All_Items holds the column's six tiles in slot order, with index 0 the padding slot
        /// above row 0. Show_Items is a copy of that order taken by SetShowItems. Remove_Items
        /// keeps the previous spin's tiles until they are released.
        /// </summary>
        public List<FUIItem_Mahjong_Reel_ScrollComponent> All_Items;
        public List<FUIItem_Mahjong_Reel_ScrollComponent> Show_Items;
        public List<FUIItem_Mahjong_Reel_ScrollComponent> Remove_Items;
        /// <summary>
        /// PlayWin fills these three lists: survivors that slide down, new tiles that fall in, and
        /// winning tiles to release at the next SetRemoveData.
        /// </summary>
        private List<FUIItem_Mahjong_Reel_ScrollComponent> Drop_Items;
        private List<FUIItem_Mahjong_Reel_ScrollComponent> Fill_Items;
        private List<FUIItem_Mahjong_Reel_ScrollComponent> Drop_Remove_Items;
        public Action<int> ScrollFinished;
        /// <summary>
        /// One callback is handed to every tile, and the type code it receives picks which of the
        /// four public events above is raised.
        /// </summary>
        private Action<int> Item_ScrollFinished;
        public Action<int> ScrollSound_Finished;
        public Action<int> ScrollScatter_Finished;
        public Action<int> ScrollFill_Finished;
        int Index;

        /// <summary>
        /// Symbol value per slot, aligned with All_Items: entry 0 is the random padding value and
        /// entries from 1 on come from SlotsHelperComponent.Transform.
        /// </summary>
        public List<int> AllResult;

        public void Awake(FUIMahjong_Reel_ScrollCloumn gComponent, int index)
        {
            this.Main = gComponent;
            this.GComponent = this.Main.self;
            this.Index = index;
            PoolComponent = Game.Scene.GetComponent<FUIMahjongPoolComponent>();
            All_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            Show_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            Remove_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            Drop_Remove_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            Drop_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            Fill_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            AllResult = new List<int>();

            // The lambda captures the index parameter, so every event reports this column's fixed
            // index; 0 raises ScrollFinished, 1 ScrollSound_Finished, 2 ScrollScatter_Finished, 3
            // ScrollFill_Finished, and any other code is ignored.
            this.Item_ScrollFinished = (type) =>
            {
                if (type == 1)
                {
                    ScrollSound_Finished?.Invoke(index);
                }
                else if (type == 0)
                {
                    ScrollFinished?.Invoke(index);
                }
                else if (type == 2)
                {
                    ScrollScatter_Finished?.Invoke(index);
                }
                else if (type == 3)
                {
                    ScrollFill_Finished?.Invoke(index);
                }
            };
        }

        /// <summary>
        /// Wraps the given view object in a column entity parented under the scroll component, then
        /// attaches this component with the column index.
        /// </summary>
        public static FUIMahjong_Reel_ScrollCloumnComponent Create(FairyGUI.GObject gObject, FUIMahjong_ScrollComponent parent, int index)
        {
            FUIMahjong_Reel_ScrollCloumn m = FUIMahjong_Reel_ScrollCloumn.Create(gObject);
            m.Parent = parent;
            return m.AddComponent<FUIMahjong_Reel_ScrollCloumnComponent, FUIMahjong_Reel_ScrollCloumn, int>(m, index);
        }

        //InitItem
        public void InitItem(Slots_Item item)
        {
            // The padding value goes in front so AllResult[i] lines up with All_Items[i].
            // AllResult needs at least six entries because InitData reads indices 0 to 5.
            AllResult = SlotsHelperComponent.Instance.Transform(item);
            AllResult.Insert(0, ETModel.RandomHelper.RandomNumber(1, 9));//随机图片加补位

            // When tiles already exist they are reused: their stacking is restored first, so tiles
            // raised for value 9 by an earlier pass drop back before InitData raises the new ones.
            if (All_Items.Count > 0)
            {
                //重置index等于zindex
                ResetIndex();
                InitData();
            }
            else
            {
                InitCreateItems();
                SetShowItems();
            }
            InitPosition();
        }

        //AllItems
        private void InitCreateItems()
        {
            All_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            for (int i = 0; i < 6; i++)
            {
                FUIItem_Mahjong_Reel_ScrollComponent item = PoolComponent.GetItem();
                // Adding each tile at child index 0 puts it behind those already added, so tile 0
                // ends up in front and tile 5 at the back.
                this.GComponent.AddChildAt((FairyGUI.GObject)item.self, 0);
                All_Items.Add(item);
            }

            InitData();
        }

        public void InitData()
        {
            for (int i = 0; i < 6; i++)
            {
                All_Items[i].InitData(AllResult[i]);
            }

            for (int i = 0; i < 6; i++)
            {
                // Tiles showing value 9 are moved to child index All_Items.Count - 1 so they draw
                // over their neighbours.
                if (AllResult[i] == 9)
                {
                    this.GComponent.SetChildIndex(All_Items[i].self, All_Items.Count - 1);
                }
            }
        }

        private void ResetIndex()
        {
            for (int i = 0; i < 6; i++)
            {
                // Tile i gets child index 5 - i, the same stacking InitCreateItems produced, e.g.
                // tile 0 at 5 and tile 5 at 0.
                this.GComponent.SetChildIndex(All_Items[i].self, 5 - i);
            }
        }

        //InitPosition
        public void InitPosition()
        {
            // Show_Items must hold six tiles here; each is placed through Init with its slot
            // number.
            for (int i = 0; i < 6; i++)
            {
                Show_Items[i].Init(i);
            }
        }

        //show_Items
        public void SetShowItems()
        {
            // Show_Items becomes a fresh copy of the first six All_Items entries, and later passes
            // use its order for slot numbers.
            Show_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            for (int i = 0; i < 6; i++)
            {
                Show_Items.Add(All_Items[i]);
            }
        }

        //CreateItems
        public void CreateItems()
        {
            // Always draws six new tiles from the pool and replaces the list. The previous tiles
            // are not released here; in the spin sequence SetRemoveData has already handed them to
            // Remove_Items.
            All_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            for (int i = 0; i < 6; i++)
            {
                FUIItem_Mahjong_Reel_ScrollComponent item = PoolComponent.GetItem();
                this.GComponent.AddChildAt((FairyGUI.GObject)item.self, 0);
                All_Items.Add(item);
            }

            SetData();
        }

        //SetData
        public void SetData()
        {
            // Same value assignment and raising of 9 tiles as InitData, but through the tiles'
            // SetData.
            for (int i = 0; i < 6; i++)
            {
                All_Items[i].SetData(AllResult[i]);
            }

            for (int i = 0; i < 6; i++)
            {
                if (AllResult[i] == 9)
                {
                    this.GComponent.SetChildIndex(All_Items[i].self, All_Items.Count - 1);
                }
            }
        }

        /// <summary>
        /// Prepares the next spin: new values, six fresh tiles, then SetPosition stacks them above
        /// the view for Move to scroll down.
        /// </summary>
        public void SetResult(Slots_Item item)
        {
            AllResult = SlotsHelperComponent.Instance.Transform(item);
            AllResult.Insert(0, ETModel.RandomHelper.RandomNumber(1, 9));//随机图片加补位
            CreateItems();
            SetPosition();
            SetShowItems();
        }

        //Win
        public void PlayWin(List<int> Result)
        {
            // Clearing first makes GetFillCount return 0 when there is no win, so Drop and Fill
            // add no delay step for this column.
            Drop_Items.Clear();
            Fill_Items.Clear();

            int remove_count = 0;
            if (Result.Count > 0)
            {
                for (int i = 0; i < Show_Items.Count; i++)
                {
                    // Result holds 0-based row numbers while Show_Items has the padding tile at 0,
                    // hence i - 1; e.g. row 2 is Show_Items[3].
                    if (Result.Contains(i - 1))
                    {
                        Show_Items[i].PlayWin();
                        // Gold tiles play the win but stay in place; only non-gold winners are
                        // queued for release.
                        if (!Show_Items[i].IsGold)
                        {
                            Drop_Remove_Items.Add(Show_Items[i]);
                        }
                    }
                    else
                    {
                        Show_Items[i].PlayMask();
                    }
                }

                // Each non-gold winner is taken out of the three parallel lists together so tiles
                // and values stay aligned; remove_count says how many new tiles to draw.
                for (int i = 0; i < Result.Count; i++)
                {
                    if (!Show_Items[Result[i] + 1].IsGold)
                    {
                        Show_Items.RemoveAt(Result[i] + 1);
                        All_Items.RemoveAt(Result[i] + 1);
                        AllResult.RemoveAt(Result[i] + 1);
                        remove_count++;
                    }
                }

                //CreateFillItem
                CreateFillItem(remove_count);

                //SetDropItems
                SetDropItems();
                //SetFillItems
                SetFillItems();

                // Show_Items is rebuilt only after the drop and fill sets are taken, because
                // SetDropItems reads the Show_Items left after the removals.
                SetShowItems();
            }
            else
            {
                for (int i = 0; i < Show_Items.Count; i++)
                {
                    Show_Items[i].PlayMask();
                }
            }
        }

        private void CreateFillItem(int remove_count)
        {
            for (int i = 0; i < remove_count; i++)
            {
                // New tiles are appended after the survivors, so they take the last remove_count
                // slots; e.g. two removals put them at All_Items[4] and [5].
                FUIItem_Mahjong_Reel_ScrollComponent item = PoolComponent.GetItem();
                this.GComponent.AddChildAt((FairyGUI.GObject)item.self, 0);
                All_Items.Add(item);
            }

            //fill数据结果
            SetFillData(remove_count);
        }

        private void SetFillData(int remove_count)
        {
            // After the removals, the values that shifted into indices 6 - remove_count to 5 are
            // the ones the new tiles show, so AllResult must still hold at least six entries here.
            for (int i = 6 - remove_count; i < 6; i++)
            {
                All_Items[i].SetData(AllResult[i]);
            }

            for (int i = 6 - remove_count; i < 6; i++)
            {
                if (AllResult[i] == 9)
                {
                    this.GComponent.SetChildIndex(All_Items[i].self, All_Items.Count - 1);
                }
            }
        }

        //SetPosition
        public void SetPosition()
        {
            // Stacks tiles above the column's origin 110 apart, tile 0 at Y -110 down to tile 5 at
            // Y -660.
            for (int i = 0; i < All_Items.Count; i++)
            {
                All_Items[i].X = 0;
                All_Items[i].Y = -110 - 110 * i;
            }
        }

        //SetDropItems
        private void SetDropItems()
        {
            // Survivors, in order, become the drop set; a tile's index in this list is the slot it
            // falls to in Drop.
            Drop_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Drop_Items.Add(Show_Items[i]);
            }
        }

        //SetFillItems
        private void SetFillItems()
        {
            Fill_Items = new List<FUIItem_Mahjong_Reel_ScrollComponent>();
            // Starting at Drop_Items.Count picks exactly the appended tiles, and each is parked
            // above the view at Y -110, -220 and so on before it falls.
            for (int i = Drop_Items.Count; i < 6; i++)
            {
                Fill_Items.Add(All_Items[i]);
            }

            for (int i = 0; i < Fill_Items.Count; i++)
            {
                Fill_Items[i].X = 0;
                Fill_Items[i].Y = -110 - i * 110;
            }
        }

        //Fill_Count
        public int GetFillCount()
        {
            // Non-zero only after a PlayWin that removed tiles; the scroll component uses it to
            // space the column delays.
            return Fill_Items.Count;
        }

        //Drop
        public async ETVoid Drop(long time)
        {
            // After the delay, survivor i is sent to slot i.
            await SlotsHelper.WaitUntilCancel(time);
            for (int i = 0; i < Drop_Items.Count; i++)
            {
                Drop_Items[i].Drop(i);
            }
        }

        //Fill
        public async ETVoid Fill(long time)
        {
            await SlotsHelper.WaitUntilCancel(time);
            for (int i = 0; i < Fill_Items.Count; i++)
            {
                // Fill tiles target the slots after the survivors, e.g. with four survivors the
                // two new tiles go to slots 4 and 5; they report back through the shared callback.
                Fill_Items[i].Fill(i + Drop_Items.Count, Item_ScrollFinished);
            }
        }

        //MOVE
        public void Move(float offset)
        {
            for (int i = 0; i < Show_Items.Count; i++)
            {
                Show_Items[i].Move(i, Item_ScrollFinished, offset);
            }
            // Index 4 is the last of the five columns the scroll component creates, so the stop
            // control opens once the final column starts moving.
            if (this.Index == 4)
            {
                Game.Scene.GetComponent<FUIMahjong_MainComponent>().OpenStop();
            }
        }

        //SetRemoveData
        public void SetRemoveData()
        {
            // Releases tiles kept from the previous spin and the winners taken out by PlayWin,
            // then moves the shown tiles into Remove_Items for Remove to animate; Show_Items stays
            // empty until SetResult refills it.
            RemoveImmediately();
            //remove的也要在制作remove时加回去
            for (int i = 0; i < Drop_Remove_Items.Count; i++)
            {
                Drop_Remove_Items[i].RemoveImmediately();
            }
            Drop_Remove_Items.Clear();
            Remove_Items.AddRange(Show_Items);
            Show_Items.Clear();
        }

        //Remove
        public void Remove()
        {
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                Remove_Items[i].Remove(i);
            }
        }

        //RemoveImmediately
        public void RemoveImmediately()
        {
            for (int i = 0; i < Remove_Items.Count; i++)
            {
                // Clearing after the release keeps a second call from touching the same tiles
                // again.
                Remove_Items[i].RemoveImmediately();
            }
            Remove_Items.Clear();
        }

        //StopImmediately
        public void StopImmediately()
        {
            for (int i = 0; i < Show_Items.Count; i++)
            {
                // Each shown tile gets its slot index and the shared callback, so completion is
                // reported as in Move.
                Show_Items[i].StopImmediately(i, Item_ScrollFinished);
            }
        }

        //ScatterWin
        public void PlayScatterWin(List<int> indexs)
        {
            for (int i = 0; i < indexs.Count; i++)
            {
                // Scatter row numbers are 0-based, so + 1 skips the padding tile.
                Show_Items[indexs[i] + 1].PlayScatterWin();
            }
        }
        
        public override void Dispose()
        {
            // The guard makes a second Dispose do nothing.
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
}
