/*
 * Coordinates the six reel columns of the slot view and relays their finish callbacks as
 * ScrollFinished and ScrollSound_Finished. Each spin calls InitToken to reset the flags and the
 * cancellation source, then Remove. Remove creates Remove_Tcs, animates the old symbols out and
 * completes the task; Start awaits that task, so Remove must be called first. StopImmediately can
 * arrive before or after removal finishes: isRemoveOver and isStopImmediately decide whether it
 * snaps the columns at once or leaves that to Remove and Start. Grid positions are counted column
 * by column, with position / 5 giving the column and position % 5 the row.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ETHotfix
{
    [ETModel.ObjectSystem]

    public class FUIStarLightPrincess_ScrollComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_ScrollComponent, FUIStarLightPrincess_Scroll> {

        public override void Awake(FUIStarLightPrincess_ScrollComponent self, FUIStarLightPrincess_Scroll a) {

            self.Awake(a);

        }

    }


    public class FUIStarLightPrincess_ScrollComponent : Component
    {

        public Action<int> ScrollFinished { get; set; }
        public Action<int> ScrollSound_Finished { get; set; }
        private FUIStarLightPrincess_ScrollColumnComponent[] slotsScrollColumns;

        /// <summary>
        /// Created at the start of Remove and completed 810 ms later; Start awaits it.
        /// </summary>
        private ETTaskCompletionSource Remove_Tcs;
        private System.Threading.CancellationTokenSource CancellationTokenSource;
        /// <summary>
        /// Set once Remove's animations have had their time; StopImmediately checks it to choose
        /// between snapping now and deferring.
        /// </summary>
        private bool isRemoveOver;
        private bool isStopImmediately;

        public bool isQuickStop;

        /// <summary>
        /// Number of scatter symbols seen this spin; InitToken resets it and ScatterShow counts it
        /// up.
        /// </summary>
        public int HaveApperScatterCount;
        public void Awake(FUIStarLightPrincess_Scroll component) {
            this.slotsScrollColumns = new FUIStarLightPrincess_ScrollColumnComponent[6];
            for (int i = 0; i < 6; i++) {
                // Column i is built from child i of the scroll view, so the view's first six
                // children must be its columns.
                this.slotsScrollColumns[i] = FUIStarLightPrincess_ScrollColumnComponent.Create(component.self.GetChildAt(i), this, i);
            }


            for (int i = 0; i < this.slotsScrollColumns.Length; i++) {
                this.slotsScrollColumns[i].ScrollFinished = (int index) => {
                    this.ScrollFinished?.Invoke(index);
                };
                this.slotsScrollColumns[i].ScrollSound_Finished = (int index) => {
                    ScrollSound_Finished?.Invoke(index);
                };

            }
        }

        public void InitPool() {
            for (int i = 0; i < 6; i++) {
                this.slotsScrollColumns[i].InitPool();
            }
        }

        public void Init(List<Slots_Item> result) {
            for (int i = 0; i < this.slotsScrollColumns.Length; i++) {
                this.slotsScrollColumns[i].InitItem(result[i]);
            }
        }
        public void Reload(List<Slots_Item> result) {
            for (int i = 0; i < this.slotsScrollColumns.Length; i++) {
                this.slotsScrollColumns[i].InitItem(SlotsHelperComponent.Instance.ReloadCalcItem(result[i]));
            }
        }

        public void InitToken() {
            HaveApperScatterCount = 0;
            isStopImmediately = false;
            isRemoveOver = false;
            this.isQuickStop = false;
            // Cancels any moves still waiting from the previous spin before a new source replaces
            // it.
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = new System.Threading.CancellationTokenSource();
        }
        public void ScatterShow() {
            HaveApperScatterCount++;
            // The first scatter plays scatter1 plus one of six laughter sounds; Range(1, 7) gives
            // 1 to 6 because the integer upper bound is excluded. The second scatter plays
            // scatter2, and any later one plays scatter3.
            if (HaveApperScatterCount == 1) {
                MusicSoundComponent.Instance.PlaySound("sound_stpr_scatter1");
                MusicSoundComponent.Instance.PlaySound("sound_stpr_laughter" + UnityEngine.Random.Range(1, 7).ToString());
                return;
            }
            if (HaveApperScatterCount == 2) {
                MusicSoundComponent.Instance.PlaySound("sound_stpr_scatter2");
                return;
            }
            MusicSoundComponent.Instance.PlaySound("sound_stpr_scatter3");


        }
        public async ETVoid StopImmediately() {

            this.isQuickStop = true;
            // Cancels the token that the columns' Move calls wait on.
            CancellationTokenSource?.Cancel();
            if (this.isRemoveOver) {
                for (int i = 0; i < 6; i++) {
                    this.slotsScrollColumns[i].RemoveImmediately();
                    this.slotsScrollColumns[i].MoveImmediately();
                }
            }
            else {
                // Gives removal 100 ms more. If it has still not finished, isStopImmediately tells
                // Remove to clear the columns and tells Start to place the results with SyncMove
                // instead of the staggered Move.
                await SlotsHelper.WaitUntilCancel(100);
                if (this.isRemoveOver) {
                    for (int i = 0; i < 6; i++) {
                        this.slotsScrollColumns[i].RemoveImmediately();
                        this.slotsScrollColumns[i].MoveImmediately();
                    }
                }
                else {
                    this.isStopImmediately = true;
                }
            }


        }

        public void Drop() {
            int wait_index = 0;
            for (int i = 0; i < 6; i++) {
                var column = this.slotsScrollColumns[i];
                // The delay grows by 60 ms only after a column that has fill cells. With fills in
                // columns 0 and 2, columns 0 to 5 start at 0, 60, 60, 120, 120 and 120 ms.
                column.Drop(wait_index * 60).Coroutine();
                if (column.GetFillCount() > 0) {
                    wait_index++;
                }
            }
        }
        public void PlayWin(Dictionary<int, List<int>> result_dic) {
            for (int i = 0; i < 6; i++) {
                // result_dic needs an entry for every column 0 to 5, even if that entry's list is
                // empty.
                this.slotsScrollColumns[i].PlayWin(result_dic[i]);
            }
        }


        public void PlayPrincessWin(List<int> princess) {
            for (int i = 0; i < princess.Count; i++) {
                // Position 17, for example, maps to column 3, row 2.
                this.slotsScrollColumns[princess[i] / 5].PlayStarPrincessWin(princess[i] % 5);
            }
        }

        public void Fill() {
            int wait_index = 0;
            for (int i = 0; i < 6; i++) {
                var column = this.slotsScrollColumns[i];
                // Fill delays depend on the column index alone, running from 0 to 300 ms.
                column.Fill(i * 60).Coroutine();
                if (column.GetFillCount() > 0) {
                    wait_index++;
                }
            }
        }



        public async ETVoid Remove() {
            // Assigned before the first await, so a Start called right after Remove awaits this
            // task.
            Remove_Tcs = new ETTaskCompletionSource();

            await SlotsHelper.WaitUntilCancel(160);

            for (int i = 0; i < 6; i++) {
                // After the 160 ms lead-in, columns start removing 100 ms apart, from 0 to 500 ms.
                this.slotsScrollColumns[i].Remove(i * 100).Coroutine();
            }

            await SlotsHelper.WaitUntilCancel(650);
            this.isRemoveOver = true;
            if (this.isStopImmediately) {
                for (int i = 0; i < 6; i++) {
                    this.slotsScrollColumns[i].RemoveImmediately();
                }
            }
            Remove_Tcs.TrySetResult();
        }

        public async ETVoid Start(List<Slots_Item> result) {
            await Remove_Tcs.Task;
            if (this.isStopImmediately) {
                for (int i = 0; i < 6; i++) {
                    this.slotsScrollColumns[i].SetResult(result[i]);
                    this.slotsScrollColumns[i].SyncMove();
                }
            }
            else {
                for (int i = 0; i < 6; i++) {
                    this.slotsScrollColumns[i].SetResult(result[i]);
                    // Columns start moving 130 ms apart, from 0 ms for column 0 to 650 ms for
                    // column 5.
                    this.slotsScrollColumns[i].Move(i * (100 + 30), CancellationTokenSource.Token).Coroutine();
                }
            }
        }


        public FairyGUI.GObject FlyRate(int index) {
            return this.slotsScrollColumns[index / 5].FlyRate(index % 5);
        }


        public void PlayFlyRate(int index) {

            this.slotsScrollColumns[index / 5].PlayFlyRate(index % 5);
        }


        public override void Dispose() {
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();
            CancellationTokenSource?.Cancel();
            CancellationTokenSource = null;

            ScrollFinished = null;
            slotsScrollColumns = null;
        }
    }
}
