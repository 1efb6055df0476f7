/*
 * Runs one reel column of five symbol cells. It turns a Slots_Item into AllResult, the column's
 * list of symbol ids, keeps its cells in All_Items with Show_Items as the five on screen, and
 * takes cells from its own pool component. A spin runs Remove, which animates the old cells out,
 * then SetResult followed by Move or SyncMove to bring a fresh set in from above. A win runs
 * PlayWin, which marks the winning rows and removes them from the lists, then Drop slides the
 * survivors down and Fill brings replacement cells in from above. Cells report back through
 * Item_ScrollFinished, which the column forwards with its own index.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    [ETModel.ObjectSystem]

    public class FUIStarLightPrincess_ScrollColumnComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_ScrollColumnComponent, FUIStarLightPrincess_ScrollColumn, int> {

        public override void Awake(FUIStarLightPrincess_ScrollColumnComponent self, FUIStarLightPrincess_ScrollColumn a, int b) {

            self.Awake(a, b);

        }

    }


    public class FUIStarLightPrincess_ScrollColumnComponent : Component
    {
        private FUIStarLightPrincess_ScrollColumn Main;

        /// <summary>
        /// Root FairyGUI component of the column; cells are added to it as children.
        /// </summary>
        public FairyGUI.GComponent GComponent;

        public StarLightPrincess_ScrollColumnPoolComponent PoolComponent;
        public List<FUIStarLightPrincess_Scroll_ItemComponent> All_Items;
        public List<FUIStarLightPrincess_Scroll_ItemComponent> Show_Items;
        /// <summary>
        /// Cells still animating out from the previous spin; RemoveImmediately clears them.
        /// </summary>
        public List<FUIStarLightPrincess_Scroll_ItemComponent> Remove_Items;
        private List<FUIStarLightPrincess_Scroll_ItemComponent> Drop_Items;
        private List<FUIStarLightPrincess_Scroll_ItemComponent> Fill_Items;


        /// <summary>
        /// Winning cells taken out by PlayWin; RemoveImmediately is called on them at the next
        /// Remove.
        /// </summary>
        private List<FUIStarLightPrincess_Scroll_ItemComponent> Drop_Remove_Items;
        public Action<int> ScrollFinished;
        private Action<int> Item_ScrollFinished;
        public Action<int> ScrollSound_Finished;

        /// <summary>
        /// Column number 0 to 5 in the reel grid; Move uses it to detect the last column.
        /// </summary>
        private int Index;

        /// <summary>
        /// Entry i holds the symbol id for the cell at All_Items[i]; ids above 9 are drawn over
        /// their neighbours.
        /// </summary>
        public List<int> AllResult;
        public void Awake(FUIStarLightPrincess_ScrollColumn gComponent, int index) {
            Main = gComponent;

            this.GComponent = Main.self;

            this.Index = index;

            this.PoolComponent = Main.AddComponent<StarLightPrincess_ScrollColumnPoolComponent, FUIStarLightPrincess_ScrollColumnComponent>(this);


            this.All_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();
            this.Show_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();
            this.Remove_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();
            this.Drop_Remove_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();
            this.Drop_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();
            this.Fill_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();

            this.AllResult = new List<int>();
            // Cell callbacks pass a type: 1 raises ScrollSound_Finished and 0 raises
            // ScrollFinished, both with the column index captured in Awake.
            this.Item_ScrollFinished = (int type) => {
                if (type == 1) {
                    ScrollSound_Finished?.Invoke(index);
                }
                if (type == 0) {
                    ScrollFinished?.Invoke(index);

                }
            };
        }

        public static FUIStarLightPrincess_ScrollColumnComponent Create(FairyGUI.GObject gObject, FUIStarLightPrincess_ScrollComponent parent, int index) {
            var item = FUIStarLightPrincess_ScrollColumn.Create(gObject);
            item.Parent = parent;

            return item.AddComponent<FUIStarLightPrincess_ScrollColumnComponent, FUIStarLightPrincess_ScrollColumn, int>(item, index);
        }
        public void InitPool() {
            PoolComponent.InitPool();
        }

        public void InitItem(Slots_Item item) {
            this.AllResult = SlotsHelperComponent.Instance.Transform(item);

            // Reuses the five existing cells when there are any, so re-initialising only changes
            // their data. The first call creates the cells and fills Show_Items.
            if (this.All_Items.Count > 0) {
                InitData();
            } else {
                InitCreateItems();
                SetShowItems();
            }


            InitPosition();

        }

        private void InitCreateItems() {
            this.All_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();

            for (int i = 0; i < 5; i++) {
                var item = PoolComponent.GetItem();
                // Inserted at child index 0, so each later cell sits beneath earlier ones unless
                // it is raised.
                GComponent.AddChildAt((FairyGUI.GObject)item.self, 0);
                this.All_Items.Add(item);
            }

            InitData();
        }
        public void InitData() {
            for (int i = 0; i < 5; i++) {
                All_Items[i].InitData(AllResult[i]);
            }
            for (var i = 0; i < 5; i++) {
                // Cells whose symbol id is above 9 move to a higher child index, so they draw over
                // ordinary symbols.
                if (AllResult[i] > 9) {
                    GComponent.SetChildIndex(this.All_Items[i].self, this.All_Items.Count - 1);
                }
            }
        }


        public void CreateItems() {
            this.All_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();

            for (int i = 0; i < 5; i++) {
                var item = PoolComponent.GetItem();
                GComponent.AddChildAt((FairyGUI.GObject)item.self, 0);
                this.All_Items.Add(item);
            }

            SetData();
        }
        public void SetData() {
            for (int i = 0; i < 5; i++) {
                All_Items[i].SetData(AllResult[i]);
            }

            for (var i = 0; i < 5; i++) {
                if (AllResult[i] > 9) {
                    GComponent.SetChildIndex(this.All_Items[i].self, this.All_Items.Count - 1);
                }
            }
        }
        public void SetShowItems() {
            this.Show_Items = new List<FUIStarLightPrincess_Scroll_ItemComponent>();

            for (int i = 0; i < 5; i++) {
                this.Show_Items.Add(All_Items[i]);
            }
        }
        public void InitPosition() {
            for (int i = 0; i < 5; i++) {
                this.Show_Items[i].Init(i);
            }
        }

        public void PlayWin(List<int> Result) {

            Drop_Items.Clear();
            Fill_Items.Clear();

            // Result holds the winning row numbers 0 to 4; an empty list leaves the column
            // unchanged.
            if (Result.Count > 0) {
                for (var i = 0; i < Result.Count; i++) {
                    this.Show_Items[Result[i]].PlayWin();
                    this.Drop_Remove_Items.Add(this.Show_Items[Result[i]]);
                }

                for (int i = 0; i < Result.Count; i++) {
                    // Each row number is removed from Show_Items, All_Items and AllResult alike,
                    // so the three lists stay aligned by position.
                    this.Show_Items.RemoveAt(Result[i]);
                    this.All_Items.RemoveAt(Result[i]);
                    this.AllResult.RemoveAt(Result[i]);
                }
                // After removal All_Items holds the survivors in order, and the new cells are
                // added after them; SetDropItems and SetFillItems depend on that split.
                CreateFillItem(Result.Count);

                SetDropItems();
                SetFillItems();
                SetShowItems();
            }
        }

        private void CreateFillItem(int remove_count) {

            for (int i = 0; i < remove_count; i++) {
                var item = PoolComponent.GetItem();
                GComponent.AddChildAt((FairyGUI.GObject)item.self, 0);
                this.All_Items.Add(item);
            }

            SetFillData(remove_count);
        }

        private void SetFillData(int remove_count) {
            // Uses AllResult entries 5 - remove_count to 4, so AllResult must still hold at least
            // five entries after the removals. With 2 removed, entries 3 and 4 give the new cells'
            // symbols.
            for (int i = 5 - remove_count; i < 5; i++) {
                All_Items[i].SetData(AllResult[i]);
            }

            for (var i = 5 - remove_count; i < 5; i++) {
                if (AllResult[i] > 9) {
                    GComponent.SetChildIndex(this.All_Items[i].self, this.All_Items.Count - 1);
                }
            }
        }


        private void SetDropItems() {
            for (int i = 0; i < Show_Items.Count; i++) {
                Drop_Items.Add(Show_Items[i]);
            }
        }
        private void SetFillItems() {
            // Fill cells are the All_Items entries after the survivors; with 3 survivors they are
            // entries 3 and 4.
            for (int i = Drop_Items.Count; i < 5; i++) {
                Fill_Items.Add(All_Items[i]);
            }

            for (int i = 0; i < Fill_Items.Count; i++) {
                Fill_Items[i].X = 0;
                // Places fill cells above the column at the heights of their target slots,
                // counting on from the survivors. With 3 survivors, the first fill cell starts at
                // -(220 * 3 + 110) = -770 and the second at -990.
                Fill_Items[i].Y = -(220 * (i + Drop_Items.Count) + 110);
            }
        }
        public int GetFillCount() {

            return this.Fill_Items.Count;
        }

        /// <summary>
        /// After the delay, each survivor slides to slot i, its position in Drop_Items.
        /// </summary>
        public async ETVoid Drop(long time) {
            await SlotsHelper.WaitUntilCancel(time);
            for (int i = 0; i < Drop_Items.Count; i++) {
                this.Drop_Items[i].Drop(i);
            }
        }

        public async ETVoid Fill(long time) {
            await SlotsHelper.WaitUntilCancel(time);
            for (int i = 0; i < Fill_Items.Count; i++) {
                // Only fill cells get the finish callback, so ScrollFinished after a win refill
                // comes from the cells that fall in.
                this.Fill_Items[i].Fill(i + this.Drop_Items.Count, Item_ScrollFinished);
            }
        }

        public void SetResult(Slots_Item item) {
            this.AllResult = SlotsHelperComponent.Instance.Transform(item);
            // CreateItems replaces All_Items with five new pooled cells; cells already in
            // Remove_Items go on with their own animations.
            CreateItems();
            SetPosition();
            SetShowItems();
        }

        public async ETVoid Move(long time, System.Threading.CancellationToken cancellationToken) {


            // Waits on the spin's cancellation token, then sends each shown cell to slot i along
            // with the finish callback.
            await SlotsHelper.Wait(time, cancellationToken);
            for (int i = 0; i < this.Show_Items.Count; i++) {
                this.Show_Items[i].Move(i, Item_ScrollFinished);
            }
            // Once column 5, the last to start, begins moving, the main component's OpenStop is
            // called.
            if (this.Index == 5) {
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().OpenStop();
            }
        }

        public void SetPosition() {
            for (int i = 0; i < this.All_Items.Count; i++) {
                All_Items[i].X = 0;
                // Stacks the cells above the visible area, 220 apart: slot 0 at -110 and slot 4 at
                // -990.
                All_Items[i].Y = -(220 * i + 110);
            }
        }

        public async ETVoid Remove(long time) {
            await SlotsHelper.WaitUntilCancel(time);
            // Clears any cells still left from the previous removal before starting a new one.
            RemoveImmediately();

            for (int i = 0; i < Drop_Remove_Items.Count; i++) {
                Drop_Remove_Items[i].RemoveImmediately();
            }
            Drop_Remove_Items.Clear();

            // The current cells become this spin's Remove_Items, and each animates out by its
            // position.
            this.Remove_Items.AddRange(this.Show_Items);
            this.Show_Items.Clear();
            for (int i = 0; i < this.Remove_Items.Count; i++) {
                this.Remove_Items[i].Remove(i);
            }

        }

        public void RemoveImmediately() {
            for (int i = 0; i < Remove_Items.Count; i++) {
                Remove_Items[i].RemoveImmediately();
            }
            Remove_Items.Clear();
        }

        public void MoveImmediately() {
            for (int i = 0; i < this.Show_Items.Count; i++) {
                this.Show_Items[i].MoveImmediately(i, Item_ScrollFinished);
            }
        }
        public void SyncMove() {
            for (int i = 0; i < this.Show_Items.Count; i++) {
                this.Show_Items[i].SyncMove(i, Item_ScrollFinished);
            }
        }

        public FairyGUI.GObject FlyRate(int index) {
            // Returns the cell object itself after starting its FlyRate effect, so callers get the
            // cell at that row.
            this.Show_Items[index].FlyRate();
            return this.Show_Items[index].self;
        }


        public void PlayFlyRate(int index) {
            this.Show_Items[index].PlayFlyRate();
        }

        public void PlayStarPrincessWin(int index) {
            this.Show_Items[index].PlayPrincessWin();

        }

        public override void Dispose() {
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();

            this.AllResult.Clear();
            this.Drop_Items.Clear();
            this.Fill_Items.Clear();
            this.All_Items.Clear();
            this.Show_Items.Clear();
        }
    }
}
